using System;
using Otter;
using SpaceMonsterRepresent.Util;

namespace SpaceMonsterRepresent.Entities.humans
{
    /// <summary>
    /// A soldier that hunts the monster.
    /// </summary>
    class Soldier : SpriteEntity
    {
        /// <summary>
        /// Pixels walked a frame, 1 or 2, so every soldier is slower than the player.
        /// </summary>
        private int speed = Rand.Int(1, 3);

        public Soldier(float x, float y) : base(x, y, "assets/gfx/humans/soldier.png", 16, 16)
        {}

        public override void Update()
        {
            base.Update();

            // Walks toward the player on each axis, stopping on it rather than past it.
            X += Math.Clamp(Global.PlayerX - X, -speed, speed);
            Y += Math.Clamp(Global.PlayerY - Y, -speed, speed);
        }
    }
}
