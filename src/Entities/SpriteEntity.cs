using Otter;

namespace SpaceMonsterRepresent.Entities
{
    /// <summary>
    /// An entity at (x, y) drawing the first frame of its own sprite sheet.
    /// </summary>
    class SpriteEntity : Entity
    {
        public SpriteEntity(float x, float y, string sheet, int width, int height) : base()
        {
            X = x;
            Y = y;

            var sprite = new Spritemap<string>(sheet, width, height);
            sprite.Add("idle", new[] {0});
            sprite.Play("idle");
            Graphic = sprite;
        }
    }
}
