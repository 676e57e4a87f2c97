using System;

// Starts in level 0 and reads commands from standard input, one a line, until quit, end of input
// or Application.Quit.
var host = new Host(Console.Out);
host.Execute("load 0");
string line;
while (host.Running && (line = Console.ReadLine()) != null && line.Trim() != "quit")
    host.Execute(line);
