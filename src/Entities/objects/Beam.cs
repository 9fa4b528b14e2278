namespace SpaceMonsterRepresent.Entities.objects
{
    /// <summary>
    /// The light beam above the cave's pedestal.
    /// </summary>
    class Beam : SpriteEntity
    {
        public Beam(float x, float y) : base(x, y, "assets/gfx/objects/beam.png", 64, 128)
        {}
    }
}
