namespace SpaceMonsterRepresent.Entities.objects
{
    /// <summary>
    /// A flowering bush scattered in the forest.
    /// </summary>
    class FlowerBush : SpriteEntity
    {
        public FlowerBush(float x, float y) : base(x, y, "assets/gfx/objects/flowerBush.png", 16, 16)
        {}
    }
}
