// Stand-in for the PowerCollections plugin: SortedDuplicateComparer names its namespace and uses
// nothing from it, so the namespace is all there is.
namespace PowerCollections
{
}
