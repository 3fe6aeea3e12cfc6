// Stand-in for Microsoft's cabinet tool cabarc.exe: the two forms the program runs, handed to
// Debian's gcab so that the cabinets are real.
//   cabarc n <cab> <files...>            a new cabinet of the files, stored without folders
//   cabarc -o x <cab> *.* <folder>       every file extracted into the folder, overwriting
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

class cabarc
{
	static int Main(string[] args)
	{
		if (args.Length >= 3 && args[0] == "n")
			return Gcab("-c -n " + Quote(args[1]) + " " + string.Join(" ", args.Skip(2).Select(Quote)));
		if (args.Length == 5 && args[0] == "-o" && args[1] == "x" && args[3] == "*.*")
		{
			Directory.CreateDirectory(args[4]);
			return Gcab("-x -C " + Quote(args[4]) + " " + Quote(args[2]));
		}
		Console.Error.WriteLine("usage: cabarc n <cab> <files...> | cabarc -o x <cab> *.* <folder>");
		return 1;
	}

	static string Quote(string arg)
	{
		return "\"" + arg + "\"";
	}

	static int Gcab(string arguments)
	{
		Process gcab = Process.Start(new ProcessStartInfo("gcab", arguments) { UseShellExecute = false });
		gcab.WaitForExit();
		return gcab.ExitCode;
	}
}
