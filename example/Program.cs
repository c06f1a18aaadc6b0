// The start: the host's part of the game, reading the player's commands from standard input.
var scene = new GameScene();
System.Console.WriteLine("Commands: move X Y, down, up, click NAME, wait S, show");
string line;
while ((line = System.Console.ReadLine()) != null)
    System.Console.Write(scene.Execute(line));
