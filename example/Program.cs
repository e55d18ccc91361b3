// Example host: starts the game on the engine stand-in and passes on the commands typed, one a line.
using System;

Host.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
    try
    {
        Host.Run(line);
    }
    catch (Exception e)
    {
        // As Unity logs a script's exception and goes on, so does the host.
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
}
