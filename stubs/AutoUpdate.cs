// Stand-in for AutoUpdate.exe, the updater that LoginForm downloads and runs when update.xml names
// a newer version: it downloads the file at its argument (the DownLoad address) into the current
// folder and exits. Built with mcs by the scripts into the served update folder.
using System;
using System.IO;
using System.Net;

class AutoUpdate
{
    static void Main(string[] args)
    {
        new WebClient().DownloadFile(args[0], Path.GetFileName(new Uri(args[0]).LocalPath));
    }
}
