using System;
using System.IO;
using Otter;
using SpaceMonsterRepresent.Scenes;
using SpaceMonsterRepresent.Util;

namespace SpaceMonsterRepresent
{
    /// <summary>
    /// Opens the 800 by 600 game with one player's buttons and starts it on the title screen.
    /// </summary>
    class Program
    {
        public static void Main(string[] args)
        {
            // The assets are copied beside the program, and the code names them from there.
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);

            Global.GAME = new Game("Space Monster Represent", 800, 600);
            Global.PlayerSession = Global.GAME.AddSession("Player");

            var controller = Global.PlayerSession.Controller;
            controller.Button("start").AddKey(Key.Return);
            controller.Button("q").AddKey(Key.Q);
            controller.Button("up").AddKey(Key.Up);
            controller.Button("down").AddKey(Key.Down);
            controller.Button("left").AddKey(Key.Left);
            controller.Button("right").AddKey(Key.Right);

            Global.GAME.Start(new TitleScreen());
        }
    }
}
