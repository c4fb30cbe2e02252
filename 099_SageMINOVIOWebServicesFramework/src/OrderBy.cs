/*
 * Describes one sort key by name and direction; the parameterless constructor leaves Name null and
 * Ascending false until set.
 */
namespace Sage.MINOVIO.WebServices.Framework
{
    public class OrderBy
    {
        public OrderBy() { }
        public OrderBy(string name, bool ascending)
        {
            _name = name;
            _ascending = ascending;
        }

        string _name;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        bool _ascending;
        public bool Ascending
        {
            get
            {
                return _ascending;
            }
            set
            {
                _ascending = value;
            }
        }

    }
}
