// Stand-in for Outlook's master category list (NameSpace.Categories, Category). The list belongs to
// the default store: its names are kept one per line in the file ".categories" at the top of the
// store's directory. A store without the file gets Outlook's six colour categories, as a new Outlook
// profile does, and the file is written then.
namespace Microsoft.Office.Interop.Outlook
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class Category
    {
        internal Category(string name) { Name = name; }

        public string Name { get; }
    }

    public class Categories : IEnumerable
    {
        static readonly string[] NewProfile = { "Red Category", "Orange Category", "Yellow Category", "Green Category", "Blue Category", "Purple Category" };

        readonly List<Category> _list;

        internal Categories(MailStore store)
        {
            var file = Path.Combine(store.Root, ".categories");
            if (!File.Exists(file))
                File.WriteAllLines(file, NewProfile);
            _list = File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0).Select(l => new Category(l)).ToList();
        }

        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }
}
