/*
 * Draws a red-tinted health jar with a "Health" label to its left, kept at camera offset (50, 10).
 * Each update picks one of ten jar animations from Global.playerHealth in bands of ten. The lowest
 * band plays a looping sequence. pickRandomColor can replace the red tint with one of twelve
 * colours.
 */
using Otter;
using SpaceMonsterRepresent.Util;
using SpaceMonsterRepresent.Entities;

namespace SpaceMonsterRepresent.UI
{
    class Life : Entity
    {
        Spritemap<string> sprite;
        Text text;
        Text backgroundText;

        public Life(float x, float y) : base()
        {
            X = x;
            Y = y;

            backgroundText = new Text("Health",12);

            text = new Text(Global.playerHealth.ToString(), 12);

            sprite = new Spritemap<string>("assets/gfx/objects/jarOfLife.png", 16, 16);
            addSprites();
            sprite.Play("90s");
            sprite.Color = new Color(Color.Red);
            Graphic = sprite;
            // The label is drawn 45 pixels left of the jar.
            AddGraphic(backgroundText, -45f, 0f);
        }

        public override void Update()
        {
            
            // The position is set before base.Update, from the camera position at that moment.
            X = Scene.CameraX + 50;
            Y = Scene.CameraY + 10;
            
            base.Update();
            // Each band includes its upper bound: 100 to 91 plays "90s", 90 to 81 plays "80s", and
            // so on down to 10 to 1 for "0s". For example, health 55 plays "50s", which is frame
            // 4. Health of 0 or below, or above 100, matches no band, so the last animation keeps
            // playing.
            if(Global.playerHealth <= 100 && Global.playerHealth > 90)
            {
                sprite.Play("90s");
            }
            if(Global.playerHealth <= 90 && Global.playerHealth > 80)
            {
                sprite.Play("80s");
            }
            if(Global.playerHealth <= 80 && Global.playerHealth > 70)
            {
                sprite.Play("70s");
            }
            if(Global.playerHealth <= 70 && Global.playerHealth > 60)
            {
                sprite.Play("60s");
            }
            if(Global.playerHealth <= 60 && Global.playerHealth > 50)
            {
                sprite.Play("50s");
            }
            if(Global.playerHealth <= 50 && Global.playerHealth > 40)
            {
                sprite.Play("40s");
            }
            if(Global.playerHealth <= 40 && Global.playerHealth > 30)
            {
                sprite.Play("30s");
            }
            if(Global.playerHealth <= 30 && Global.playerHealth > 20)
            {
                sprite.Play("20s");
            }
            if(Global.playerHealth <= 20 && Global.playerHealth > 10)
            {
                sprite.Play("10s");
            }
            if(Global.playerHealth <= 10 && Global.playerHealth > 0)
            {
                sprite.Play("0s");
            }
        }
        /// <summary>
        /// Frames 0 to 8 each stand for one band. "0s" cycles through frames 9, 10, 11, 12, 11, 10.
        /// </summary>
        public void addSprites()
        {
            sprite.Add("90s", new[] {0});
            sprite.Add("80s", new[] {1});
            sprite.Add("70s", new[] {2});
            sprite.Add("60s", new[] {3});
            sprite.Add("50s", new[] {4});
            sprite.Add("40s", new[] {5});
            sprite.Add("30s", new[] {6});
            sprite.Add("20s", new[] {7});
            sprite.Add("10s", new[] {8});
            sprite.Add("0s", new[] {9, 10, 11, 12, 11, 10}, 5f, 5f);
        }

        /// <summary>
        /// Each value from 1 to 12 maps to one colour. Any other value leaves the current tint
        /// unchanged.
        /// </summary>
        public void pickRandomColor()
        {
            int color = Rand.Int(1,12);

            if(color == 1)
            { sprite.Color = new Color(Color.Black); }
            if(color == 2)
            { sprite.Color = new Color(Color.Blue); }
            if(color == 3)
            { sprite.Color = new Color(Color.Cyan); }
            if(color == 4)
            { sprite.Color = new Color(Color.Gold); }
            if(color == 5)
            { sprite.Color = new Color(Color.Gray); }
            if(color == 6)
            { sprite.Color = new Color(Color.Green); }
            if(color == 7)
            { sprite.Color = new Color(Color.Grey); }
            if(color == 8)
            { sprite.Color = new Color(Color.Magenta); }
            if(color == 9)
            { sprite.Color = new Color(Color.Orange); }
            if(color == 10)
            { sprite.Color = new Color(Color.Red); }
            if(color == 11)
            { sprite.Color = new Color(Color.White); }
            if(color == 12)
            { sprite.Color = new Color(Color.Yellow); }
        }
    }
}
