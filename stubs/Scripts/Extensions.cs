// Stand-in for an outside script library whose namespace several scripts import without using any
// of its members: the namespace alone.
namespace Extensions
{
}
