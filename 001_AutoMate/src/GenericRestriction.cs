using Redemption;

namespace AutoMate
{
    /// <summary>
    /// The condition group of a rule's restriction, an AND (match all conditions) or an OR (match
    /// any), so the filters add their tests to it without knowing which.
    /// </summary>
    public class GenericRestriction
    {
        private RestrictionAnd _and;
        private RestrictionOr _or;

        public GenericRestriction(RestrictionAnd restriction)
        {
            _and = restriction;
        }

        public GenericRestriction(RestrictionOr restriction)
        {
            _or = restriction;
        }

        /// <summary>
        /// Adds a restriction of the given kind to the group and returns it.
        /// </summary>
        public object Add(RestrictionKind kind)
        {
            if (_and != null)
                return _and.Add(kind);
            return _or.Add(kind);
        }
    }
}
