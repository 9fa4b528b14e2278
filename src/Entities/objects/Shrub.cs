namespace SpaceMonsterRepresent.Entities.objects
{
    /// <summary>
    /// A shrub scattered in the forest.
    /// </summary>
    class Shrub : SpriteEntity
    {
        public Shrub(float x, float y) : base(x, y, "assets/gfx/objects/shrub.png", 16, 16)
        {}
    }
}
