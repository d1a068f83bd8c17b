// Stand-in for UnityEngine.Purchasing: nothing in it is called; the using lines need the namespace.
namespace UnityEngine.Purchasing { }
