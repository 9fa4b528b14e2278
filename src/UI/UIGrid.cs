/*
 * Draws a single 264x40 frame as a translucent blue HUD panel at alpha 0.3. Each update moves it
 * to the camera's top-left corner.
 */
using SpaceMonsterRepresent.Entities;
using Otter;
using SpaceMonsterRepresent.Util;

namespace SpaceMonsterRepresent.UI
{
    class UIGrid : Entity
    {
        Spritemap<string> sprite;
        
        public UIGrid(float x, float y) : base()
        {
            X = x;
            Y = y;

            sprite = new Spritemap<string>("assets/gfx/objects/uigrid.png", 264, 40);
            sprite.Add("grid", new[] {0});
            sprite.Play("grid");
            sprite.Color = new Color(Color.Blue);
            Graphic = sprite;
            sprite.Alpha = .3f;
        }

        public override void Update()
        {
            base.Update();

            // Pinning to CameraX/CameraY keeps the panel at screen position (0, 0) wherever the
            // camera scrolls.
            X = Scene.CameraX;
            Y = Scene.CameraY;
        }
    }
    
}
