/*
 * Runs the whole game through Program.Main, feeding Console input one line per frame and capturing
 * Console output, then checks the scene names printed at each switch, the last scene's printout,
 * and the Global statics the game leaves behind. Play starts a run. PlayFromForest gets a run past
 * the title and the Cave, then hands each later frame's keys to a test. Because Global is never
 * reset between tests, a test reads counters as differences or after a screen has reset them.
 */
using System;
using System.IO;
using System.Linq;
using Otter;
using SpaceMonsterRepresent;
using SpaceMonsterRepresent.Entities.humans;
using SpaceMonsterRepresent.Scenes;
using SpaceMonsterRepresent.UI;
using SpaceMonsterRepresent.Util;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpaceMonsterRepresent.Tests
{
    public class GameTests
    {
        /// <summary>
        /// Starts the game as a user does, with frame(n) giving the keys held in frame n (null ends the input, as
        /// does frame 5000), and returns what it printed.
        /// </summary>
        static string Play(Func<int, string> frame)
        {
            var output = new StringWriter();
            // Both redirections must be in place before Main, since Game.Start reads and writes
            // the Console until its input runs out.
            Console.SetOut(output);
            Console.SetIn(new Frames { frame = frame });
            // Main returns only after ReadLine gives null, so the game's last state can be read
            // once it has returned.
            Program.Main(new string[0]);
            return output.ToString();
        }

        class Frames : TextReader
        {
            public Func<int, string> frame;
            int count;

            /// <summary>
            /// The first call is frame(0); a null from frame, or the 5000th frame, makes Game.Start
            /// leave its loop and print the last scene.
            /// </summary>
            public override string ReadLine() => count < 5000 ? frame(count++) : null;
        }

        /// <summary>
        /// Plays Return, then Right until the Forest runs; there the soldiers are moved to (soldierX, soldierY)
        /// once, and keys(scene) gives the keys of every later frame.
        /// </summary>
        static string PlayFromForest(float soldierX, float soldierY, Func<Scene, string> keys)
        {
            // Soldiers are moved only on the first call that sees the Forest, and keys() takes
            // over from that same frame.
            bool inForest = false;
            return Play(n =>
            {
                var scene = Global.GAME.Scene;
                if (!inForest && scene is Forest)
                {
                    inForest = true;
                    // The Forest has already run one frame by now, because ReadLine is called
                    // before the frame's scene changes and update.
                    foreach (var soldier in scene.Entities.OfType<Soldier>())
                    {
                        soldier.X = soldierX;
                        soldier.Y = soldierY;
                    }
                }
                // Return in frame 0 leaves the title; Right alone walks the player out of the
                // Cave.
                return inForest ? keys(scene) : n == 0 ? "Return" : "Right";
            });
        }

        /// <summary>Keys that walk the player from the Forest start onto the RedShirt at (540, 340), and a little past it.</summary>
        static string TowardTheRedShirt() => Global.PlayerX < 540 ? "Right" : Global.PlayerY < 400 ? "Down" : null;

        /// <summary>The digits a HUD counter shows, from the animation each digit sprite plays.</summary>
        static string Digits(params Numbers[] places) => string.Concat(places.Select(place => place.Graphic.ToString().Last()));

        [Fact]
        public void StartShowsTheTitleScreen()
        {
            // Frame 0 holds no keys and frame 1 ends the input, so the title is the scene printed
            // at the end.
            var output = Play(n => n == 0 ? "" : null);

            Assert.StartsWith("TitleScreen\nTitleScreen camera 0,0\n", output);
            Assert.Contains("Image assets/gfx/titleImage.png", output);
            Assert.Contains("Text \"Press Enter to Play!\"", output);
        }

        [Fact]
        public void ReturnOpensTheCaveWithItsMapPlayerAndHud()
        {
            var output = Play(n => n == 0 ? "" : n == 1 ? "Return" : n == 2 ? "" : null);

            Assert.StartsWith("TitleScreen\nCave\n", output);
            var cave = Assert.IsType<Cave>(Global.GAME.Scene);
            Assert.Equal("Tilemap assets/gfx/map/cave.png with 8100 tiles", cave.tilemap.ToString());
            // No direction key was held after the Cave began, so the player has not moved from
            // where the Cave put it.
            Assert.Equal((670f, 200f), (Global.player.X, Global.player.Y));
            Assert.Same(cave, Global.player.Scene);
            var health = cave.Entities.OfType<HealthNumber>().Single();
            // Digits reads the last character of each digit's "playing" name, so 100 shows as "1",
            // "0", "0".
            Assert.Equal("100", Digits(health.place_hundreds, health.place_tens, health.place_units));
        }

        [Fact]
        public void HoldingRightOrDownLeavesTheCaveForTheForest()
        {
            var output = Play(n => n == 0 ? "Return" : n <= 40 ? "Right" : null);

            Assert.StartsWith("TitleScreen\nCave\nForest\n", output);
            var forest = Assert.IsType<Forest>(Global.GAME.Scene);
            Assert.Equal("Tilemap assets/gfx/map/grass.png with 60000 tiles", forest.tilemap.ToString());
            Assert.Same(forest, Global.player.Scene);
            Assert.True(Global.PlayerX > 100);
            // Holding only Right changes X, so Y is still where the Forest placed the player.
            Assert.Equal(100, Global.PlayerY);

            // The cave is 600 pixels high, so 110 steps of 4 down from y 200 cross its bottom edge.
            Assert.StartsWith("TitleScreen\nCave\nForest\n", Play(n => n == 0 ? "Return" : n <= 110 ? "Down" : null));
        }

        [Fact]
        public void CameraFollowsThePlayerUpToTheForestBound()
        {
            // Soldiers walk at most 2 pixels a frame, so from 100000 they cover at most 10000 in
            // 5000 frames and never reach the player.
            PlayFromForest(100000, 100000, scene => Global.PlayerX < 2500 ? "Right Down" : null);

            var forest = Assert.IsType<Forest>(Global.GAME.Scene);
            Assert.Equal((800f, 1000f), (forest.CameraX, forest.CameraY));
        }

        [Fact]
        public void TouchingARedShirtEatsIt()
        {
            RedShirt target = null;
            int eaten = 0, score = 0;
            PlayFromForest(100000, 100000, scene =>
            {
                if (target == null)
                {
                    target = scene.Entities.OfType<RedShirt>().First(human => (human.X, human.Y) == (540, 340));
                    (eaten, score) = (Global.humansEaten, Global.Score);
                }
                // Scene.Remove takes effect at the end of the update, so the RedShirt is gone by
                // the next call, which ends the input.
                return scene.Entities.Contains(target) ? TowardTheRedShirt() : null;
            });

            var forest = Assert.IsType<Forest>(Global.GAME.Scene);
            Assert.DoesNotContain(target, forest.Entities);
            Assert.True(Global.humansEaten > eaten);
            // Each RedShirt eaten adds one to both counters, so their increases match.
            Assert.Equal(Global.humansEaten - eaten, Global.Score - score);
            var humans = forest.Entities.OfType<RedShirtNumber>().Single();
            // The "0000" format pads to four places, so 3 eaten shows as "0003".
            Assert.Equal(Global.humansEaten.ToString("0000"),
                Digits(humans.place_thousands, humans.place_hundreds, humans.place_tens, humans.place_units));
        }

        [Fact]
        public void SoldiersWearTheHealthDownToTheLoseScreen()
        {
            int health = 100, eaten = 0;
            string digits = null, lose = null;
            var output = PlayFromForest(600, 100, scene =>
            {
                // While Global.playerHealth is still 100, health stays 100 and the block runs
                // again, so the HUD is read on the first frame after health drops.
                if (scene is Forest && health == 100)
                {
                    (health, eaten) = (Global.playerHealth, Global.humansEaten);
                    var number = scene.Entities.OfType<HealthNumber>().Single();
                    digits = Digits(number.place_hundreds, number.place_tens, number.place_units);
                }
                if (scene is LoseScreen loseScreen)
                {
                    lose = loseScreen.loseText.ToString();
                    // Q leaves the lose screen for the title, where a null ends the input.
                    return "Q";
                }
                // An empty line holds no keys, so the player stands still while the soldiers close
                // in.
                return scene is TitleScreen ? null : "";
            });

            Assert.InRange(health, 1, 99);
            // The "000" format pads to three places, so 97 shows as "097".
            Assert.Equal(health.ToString("000"), digits);
            Assert.StartsWith("TitleScreen\nCave\nForest\nLoseScreen\nTitleScreen\n", output);
            Assert.Equal("Text \"Nice try, you managed to get: " + eaten + ",\n out of: 50,\n better luck next time!\"", lose);
            // Health is back to 100 because a screen after the Forest reset it, as Global's
            // comment says.
            Assert.Equal(100, Global.playerHealth);
        }

        [Fact]
        public void EatingTheGoalEndsOnTheWinScreen()
        {
            bool started = false;
            string win = null;
            var output = PlayFromForest(100000, 100000, scene =>
            {
                if (!started)
                {
                    started = true;
                    // One short of the Goal of 50, so eating the RedShirt at (540, 340) takes
                    // humansEaten to 50, sets isGoal, and the WinScreen follows in the next frame.
                    Global.humansEaten = Global.Goal - 1;
                }
                if (scene is WinScreen winScreen)
                {
                    win = winScreen.winText.ToString();
                    return "Q";
                }
                return scene is TitleScreen ? null : TowardTheRedShirt();
            });

            Assert.StartsWith("TitleScreen\nCave\nForest\nWinScreen\nTitleScreen\n", output);
            // The win text shows Global.Score as it stands when the input ends.
            Assert.Equal("Text \"You Win! You managed to ship out " + Global.Score + ",\n to your home planet!\"", win);
        }
    }
}
