/*
 * Shows Global.playerHealth in the HUD as up to three red digit sprites. When this entity is
 * added, it creates three Numbers entities in the scene. Update redraws only when health differs
 * from the last value shown. The character count picks a layout: Units, Tens or Hundreds set which
 * places are on and which string index each place reads. Each active place then gets one
 * character, and inactive places get "".
 */
using System;
using Otter;
using SpaceMonsterRepresent.Util;
using SpaceMonsterRepresent.Entities;

namespace SpaceMonsterRepresent.UI
{
    class HealthNumber : Entity
    {
        public Numbers place_units;
        public Numbers place_tens;
        public Numbers place_hundreds;
        /// <summary>
        /// holdingNumber starts at 0, so health of 100 differs on the first update and the digits
        /// are filled in right away.
        /// </summary>
        public int holdingNumber;
        public int size;
        public Boolean isUnit = false;
        public Boolean isTens = false;
        public Boolean isHundreds = false;
        private int unitsStart;
        private int tensStart;
        private int hunStart;

        public HealthNumber() : base()
        {}

        public override void Added()
        {
            base.Added();

            // The digits are separate entities in the current scene. Each one is placed by its own
            // offset: 85 for units, 75 for tens and 65 for hundreds.
            Global.GAME.Scene.Add(place_units = new Numbers(85, 16, "0", Color.Red));
            Global.GAME.Scene.Add(place_tens = new Numbers(75, 16, "0", Color.Red));
            Global.GAME.Scene.Add(place_hundreds = new Numbers(65, 16, "0", Color.Red));
        }

        public override void Update()
        {
            base.Update();

            if(Global.playerHealth != holdingNumber)
            {
                // A string longer than three characters matches no case, so the flags and offsets
                // from the previous layout stay in place.
                size = Global.playerHealth.ToString().Length;

                if(size == 1)
                { Units(); }
                if(size == 2)
                { Tens(); }
                if(size == 3)
                { Hundreds(); }

                // For example, health 75 gives size 2, so Tens sets unitsStart 1 and tensStart 0.
                // Units then shows "5", tens shows "7", and hundreds gets "".
                if(isUnit)
                { place_units.c = Global.playerHealth.ToString().Substring(unitsStart, 1); }
                else
                { place_units.c = ""; }

                if(isTens)
                { place_tens.c = Global.playerHealth.ToString().Substring(tensStart, 1); }
                else
                { place_tens.c = ""; }

                if(isHundreds)
                { place_hundreds.c = Global.playerHealth.ToString().Substring(hunStart, 1); }
                else
                { place_hundreds.c = ""; }

                holdingNumber =  Global.playerHealth;
            }
        }

        /// <summary>
        /// One digit: the units place reads index 0, and the two higher places are switched off.
        /// </summary>
        public void Units()
        {
            isUnit = true;

            unitsStart = 0;
            
            isTens = false;

            isHundreds = false;
        }

        public void Tens()
        {
            isUnit = true;

            unitsStart = 1;
            
            isTens = true;
            tensStart = 0;

            isHundreds = false;
        }

        /// <summary>
        /// Three digits: for "100", the hundreds place reads index 0, tens index 1 and units index
        /// 2.
        /// </summary>
        public void Hundreds()
        {
            isUnit = true;

            unitsStart = 2;
            
            isTens = true;
            tensStart = 1;

            isHundreds = true;
            hunStart = 0;
        }
    }
}
