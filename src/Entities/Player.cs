using Otter;
using SpaceMonsterRepresent.Entities.humans;
using SpaceMonsterRepresent.Scenes;
using SpaceMonsterRepresent.Util;

namespace SpaceMonsterRepresent.Entities
{
    /// <summary>
    /// The monster the user steers with the arrow buttons: it eats the red shirts it touches, loses health to the
    /// soldiers touching it, and ends the run on reaching the goal or running out of health.
    /// </summary>
    class Player : SpriteEntity
    {
        /// <summary>
        /// Pixels moved a frame; the camera scrolls at the same speed.
        /// </summary>
        public static float speed = 4;

        public Player(float x, float y) : base(x, y, "assets/gfx/player.png", 32, 32)
        {
            Global.PlayerX = x;
            Global.PlayerY = y;
        }

        public override void Update()
        {
            base.Update();

            // A scene being left still updates this frame; only the newest player moves and sets the position.
            if(Global.player != this)
            { return; }

            var controller = Global.PlayerSession.Controller;
            if(controller.Button("up").Down)
            { Y -= speed; }
            if(controller.Button("down").Down)
            { Y += speed; }
            if(controller.Button("left").Down)
            { X -= speed; }
            if(controller.Button("right").Down)
            { X += speed; }

            Global.PlayerX = X;
            Global.PlayerY = Y;

            foreach(Entity human in Scene.Entities)
            {
                if(human is RedShirt && Touches(human))
                {
                    Scene.Remove(human);
                    Global.humansEaten++;
                    Global.Score++;
                }
                // Each soldier takes one health for every frame it touches the player.
                if(human is Soldier && Touches(human))
                { Global.playerHealth--; }
            }
            if(Global.humansEaten >= Global.Goal)
            { Global.isGoal = true; }

            // The run ends the way TitleScreen switches scenes.
            if(Global.isGoal)
            {
                Global.GAME.RemoveScene();
                Global.GAME.AddScene(new WinScreen());
            }
            else if(Global.playerHealth <= 0)
            {
                Global.GAME.RemoveScene();
                Global.GAME.AddScene(new LoseScreen());
            }
        }

        /// <summary>
        /// Whether the two sprites' boxes overlap.
        /// </summary>
        private bool Touches(Entity other)
        {
            return other.X < X + Graphic.Width && X < other.X + other.Graphic.Width
                && other.Y < Y + Graphic.Height && Y < other.Y + other.Graphic.Height;
        }
    }
}
