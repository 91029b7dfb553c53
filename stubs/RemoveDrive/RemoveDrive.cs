// Stand-in for RemoveDrive.exe, the outside tool that ejects a drive (Util.ejectIPod runs it
// from the program folder with the drive as its argument). It "ejects" the stand-in iPod named
// by $IPOD_DRIVE: IPod_Control is renamed to IPod_Control.ejected, so the folder no longer looks
// like a player. Renaming it back plugs the player in again.
using System;
using System.IO;

class RemoveDrive
{
	static int Main(string[] args)
	{
		string drive = Environment.GetEnvironmentVariable("IPOD_DRIVE");
		if (string.IsNullOrEmpty(drive))
		{
			Console.Error.WriteLine("RemoveDrive: IPOD_DRIVE is not set");
			return 1;
		}
		string control = Path.Combine(drive, "IPod_Control");
		if (!Directory.Exists(control))
		{
			Console.Error.WriteLine("RemoveDrive: no player at " + drive);
			return 1;
		}
		string ejected = control + ".ejected";
		if (Directory.Exists(ejected))
			Directory.Delete(ejected, true);
		Directory.Move(control, ejected);
		Console.WriteLine("RemoveDrive: ejected " + drive);
		return 0;
	}
}
