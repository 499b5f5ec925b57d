using System;

namespace Host
{
    /// <summary>
    /// The start: reads one command a line and prints what the screen shows after each.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "--seed")
            {
                UnityEngine.Random.InitState(int.Parse(args[1]));
            }

            using (Stage stage = new Stage())
            {
                Console.Write(stage.Show());
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    if (!stage.Command(line))
                    {
                        Console.WriteLine(Stage.Commands);
                    }
                    Console.Write(stage.Show());
                }
            }
        }
    }
}
