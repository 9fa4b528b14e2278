namespace SpaceMonsterRepresent.Entities.objects
{
    /// <summary>
    /// The pedestal in the cave where the monster lands.
    /// </summary>
    class Pedistal : SpriteEntity
    {
        public Pedistal(float x, float y) : base(x, y, "assets/gfx/objects/pedistal.png", 64, 32)
        {}
    }
}
