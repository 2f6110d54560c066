/*
 * Pairs a name and a description with an integer value for one mapping entry.
 */
namespace AutoMate
{
    public class Mapping
    {
        private string _mapname;
        private string _description;
        private int _val;

        public Mapping()
        {
        }

        public Mapping(string mapname, string description, int val)
        {
            _mapname = mapname;
            _description = description;
            _val = val;
        }

        public override string ToString()
        {
            // Returns only the name, so list controls and string joins show the name and not the
            // value.
            return _mapname;
        }

        public string MappingName { get => _mapname; set => _mapname = value; }
        public string Description { get => _description; set => _description = value; }
        public int val { get => _val; set => _val = value; }
    }
}
