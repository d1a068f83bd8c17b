// Stand-in for SimpleJSON: nothing in it is called; the using lines need the namespace.
namespace SimpleJSON { }
