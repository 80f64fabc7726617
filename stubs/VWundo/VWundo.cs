// Stand-in for VWundo.exe (the Windows tool that restores deleted files from the recycle bin).
// Argument: the file names joined by "/". Each is taken back from the freedesktop trash
// ($XDG_DATA_HOME/Trash, where the shell32 stand-in put it) to the path in its .trashinfo.
using System;
using System.IO;
using System.Linq;

static class VWundo
{
	static int Main(string[] args)
	{
		string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
		if (string.IsNullOrEmpty(data))
			data = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".local/share");
		string trash = Path.Combine(data, "Trash");
		int failed = 0;
		// the command line splits names with spaces into several arguments
		foreach (string name in string.Join(" ", args).Split('/'))
		{
			try
			{
				// the latest deletion of that name
				var entry = Directory.GetFiles(Path.Combine(trash, "info"), "*.trashinfo")
					.Select(info => new { info, lines = File.ReadAllLines(info) })
					.Select(e => new
					{
						e.info,
						path = Uri.UnescapeDataString(e.lines.First(l => l.StartsWith("Path=")).Substring(5)),
						date = e.lines.FirstOrDefault(l => l.StartsWith("DeletionDate="))
					})
					.Where(e => Path.GetFileName(e.path) == name)
					.OrderBy(e => e.date, StringComparer.Ordinal).ThenBy(e => File.GetLastWriteTimeUtc(e.info))
					.LastOrDefault() ?? throw new FileNotFoundException("not in the trash");
				string item = Path.Combine(trash, "files", Path.GetFileNameWithoutExtension(entry.info));
				if (File.Exists(entry.path) || Directory.Exists(entry.path))
					throw new IOException(entry.path + " already exists");
				if (Directory.Exists(item))
					Directory.Move(item, entry.path);
				else
					File.Move(item, entry.path);
				File.Delete(entry.info);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("VWundo: " + name + ": " + e.Message);
				failed++;
			}
		}
		return failed;
	}
}
