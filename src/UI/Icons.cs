/*
 * Draws frame 0 of a 16x16 icon sheet with an "=" text 13 pixels to its right. Each update moves
 * it to a fixed offset from the camera.
 */
using Otter;
using SpaceMonsterRepresent.Entities;

namespace SpaceMonsterRepresent.UI
{
    class Icons : Entity
    {
        Spritemap<string> sprite;
        Text text;
        
        public Icons(float x, float y) : base()
        {
            X = x;
            Y = y;

            text = new Text("=", 13);

            sprite = new Spritemap<string>("assets/gfx/objects/icons.png", 16, 16);
            sprite.Add("grid", new[] {0});
            sprite.Play("grid");

            Graphic = sprite;
            AddGraphic(text, 13f, 0f);
        }

        public override void Update()
        {
            base.Update();
            
            // Re-anchoring to CameraX/CameraY every update keeps the icon at screen position (120,
            // 10) while the camera moves.
            X = Scene.CameraX + 120;
            Y = Scene.CameraY + 10;
        }
    }
}
