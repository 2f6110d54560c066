/*
 * Exposes _Options5 through a public subclass that adds no members.
 */
namespace AutoMate
{
    public class Options5 : AutoMate._Options5
    {
        /// <summary>
        /// Implicitly runs the base class's parameterless constructor.
        /// </summary>
        public Options5(){}
    }
}
