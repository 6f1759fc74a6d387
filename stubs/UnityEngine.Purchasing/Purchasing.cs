// Stand-in of Unity IAP (not Unity's code): the menu only names the namespace, so it stays empty.
// An empty namespace exists only in the compilation that declares it: this file is compiled with the scripts.
namespace UnityEngine.Purchasing
{
}
