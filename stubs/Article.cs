// Stand-in for the article model of the maker's plug-in components, which no registry serves:
// only the members this library reads.
namespace Dial.PlugInComponents.Model
{
    public class Article
    {
        public string Name { get; set; }

        public string Number { get; set; }
    }
}
