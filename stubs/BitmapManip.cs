// Stand-in for the BitmapManip library: Program.cs only names its namespace, so it is declared here and
// compiled into NetLabor itself (an empty namespace is not visible from another assembly).
namespace BitmapManip
{
}
