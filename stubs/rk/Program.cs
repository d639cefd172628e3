/*
 * Stand-in for the maker's key tool: prints the arguments it was given and exits. It stores no key.
 */
class Program
{
	static void Main(string[] args)
	{
		System.Console.WriteLine("rk " + string.Join(" ", args));
	}
}
