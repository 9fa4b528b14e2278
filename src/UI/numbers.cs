/*
 * A single-digit HUD sprite. Its owner writes a one-character string into c, and each update plays
 * the matching frame of a digit sheet. It is placed relative to the camera using the x given at
 * construction.
 */
using Otter;
using SpaceMonsterRepresent.Util;

namespace SpaceMonsterRepresent.UI
{
    class Numbers : Entity
    {
        Spritemap<string> sprite;
        private float x_;
        /// <summary>
        /// The HUD counters write into this field. Only "", " " and "0" to "9" change the
        /// animation.
        /// </summary>
        public string c = "";
        public Numbers(float x, float y, string charToDisplay, Color color) : base()
        {
            X = x;
            Y = y;
            c = charToDisplay;
            // x_ keeps the constructor x as a screen offset, because X itself is overwritten every
            // update.
            x_ = x;

            sprite = new Spritemap<string>("assets/gfx/objects/onethroughzero.png", 16, 16);
            addSprites();
            sprite.Play("0");
            sprite.Color = new Color(color);
            Graphic = sprite;
        }

        public override void Update()
        {
            base.Update();

            // For example, x 85 with CameraX 200 gives X = 290, so the digit stays at the same
            // screen spot.
            X = Scene.CameraX + 5 + x_;
            Y = Scene.CameraY + 10;
            // An empty string and a space both show zero. Any other unmatched string keeps the
            // animation already playing.
            if(c == "")
            {
                sprite.Play("0");
            }
            if(c == " ")
            {
                sprite.Play("0");
            }

            if(c == "0")
            {
                sprite.Play("0");
            }
            if(c == "1")
            {
                sprite.Play("1");
            }
            if(c == "2")
            {
                sprite.Play("2");
            }
            if(c == "3")
            {
                sprite.Play("3");
            }
            if(c == "4")
            {
                sprite.Play("4");
            }
            if(c == "5")
            {
                sprite.Play("5");
            }
            if(c == "6")
            {
                sprite.Play("6");
            }
            if(c == "7")
            {
                sprite.Play("7");
            }
            if(c == "8")
            {
                sprite.Play("8");
            }
            if(c == "9")
            {
                sprite.Play("9");
            }
        }

        public void addSprites()
        {
            // In the sheet, frame 9 holds zero and frames 0 to 8 hold 1 to 9, so digit d above
            // zero uses frame d-1.
            sprite.Add("0", new[] {9});
            sprite.Add("1", new[] {0});
            sprite.Add("2", new[] {1});
            sprite.Add("3", new[] {2});
            sprite.Add("4", new[] {3});
            sprite.Add("5", new[] {4});
            sprite.Add("6", new[] {5});
            sprite.Add("7", new[] {6});
            sprite.Add("8", new[] {7});
            sprite.Add("9", new[] {8});
        }
    }
}
