using Otter;
using SpaceMonsterRepresent.Util;

namespace SpaceMonsterRepresent.Entities
{
    /// <summary>
    /// The monster the user steers with the arrow buttons.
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
        }
    }
}
