namespace SpaceMonsterRepresent.Entities.objects
{
    /// <summary>
    /// A coloured shrub scattered in the forest.
    /// </summary>
    class ShrubColor : SpriteEntity
    {
        public ShrubColor(float x, float y) : base(x, y, "assets/gfx/objects/shrubColor.png", 16, 16)
        {}
    }
}
