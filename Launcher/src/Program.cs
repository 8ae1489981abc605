using System;

static class Program
{
    /// <summary>
    /// The main entry point into the entire application.
    /// </summary>
    /// <param name="args"></param>
    [STAThread]
    static int Main(string[] args)
    {
        try
        {
            Launcher launcher = new Launcher();

            // The exit code is 0 only when Execute reports success. A false result or any
            // exception gives -1.
            if(launcher.Execute(args))
                return 0;

        }
        catch (Exception e)
        {
            Logger.WriteException(e, true);
        }

        return -1;  //We encountered an error
    }        
}
