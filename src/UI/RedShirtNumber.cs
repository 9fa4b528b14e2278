/*
 * Shows Global.humansEaten in the HUD as up to four yellow digit sprites. When added, it creates
 * four Numbers entities at x offsets 135 to 165. Update redraws only when the count differs from
 * the last value shown. The decimal string length picks a layout (Units, Tens, Hundreds or
 * Thousands), and each active place copies one character into its Numbers.c.
 */
using System;
using Otter;
using SpaceMonsterRepresent.Util;
using SpaceMonsterRepresent.Entities;
using SpaceMonsterRepresent.Entities.humans;

namespace SpaceMonsterRepresent.UI
{
    class RedShirtNumber : Entity
    {
        public Numbers place_units;
        public Numbers place_tens;
        public Numbers place_hundreds;
        public Numbers place_thousands;
        /// <summary>
        /// Both this field and humansEaten start at 0, so nothing is written at first. All four
        /// places then keep the "0" they were created with.
        /// </summary>
        public int holdingNumber;
        public int size;
        /// <summary>
        /// The start offsets count from the left of the decimal string, so the units place always
        /// reads index length-1.
        /// </summary>
        public Boolean isUnit = false, isTens = false, isHundreds = false,  isThousands = false;
        private int unitsStart;
        private int tensStart;
        private int hunStart;
        private int thouStart;

        public RedShirtNumber() : base()
        {}

        public override void Added()
        {
            base.Added();

            // The places sit 10 pixels apart, from thousands at 135 to units at 165, relative to
            // the camera.
            Global.GAME.Scene.Add(place_units = new Numbers(165, 16, "0", Color.Yellow));
            Global.GAME.Scene.Add(place_tens = new Numbers(155, 16, "0", Color.Yellow));
            Global.GAME.Scene.Add(place_hundreds = new Numbers(145, 16, "0", Color.Yellow));
            Global.GAME.Scene.Add(place_thousands = new Numbers(135, 16, "0", Color.Yellow));
        }

        public override void Update()
        {
            base.Update();

            if(Global.humansEaten != holdingNumber)
            {
                size = Global.humansEaten.ToString().Length;

                if(size == 1)
                { Units(); }
                if(size == 2)
                { Tens(); }
                if(size == 3)
                { Hundreds(); }
                // A count of 10000 or more has five characters and matches no case, so the
                // previous layout's flags and offsets are kept.
                if(size == 4)
                { Thousands(); }

                if(isUnit)
                { place_units.c = Global.humansEaten.ToString().Substring(unitsStart, 1); }
                else
                { place_units.c = ""; }

                if(isTens)
                { place_tens.c = Global.humansEaten.ToString().Substring(tensStart, 1); }
                else
                { place_tens.c = ""; }

                if(isHundreds)
                { place_hundreds.c = Global.humansEaten.ToString().Substring(hunStart, 1); }
                else
                { place_hundreds.c = ""; }

                // For example, 1234 uses Thousands: the thousands place shows "1", hundreds "2",
                // tens "3" and units "4".
                if(isThousands)
                { place_thousands.c = Global.humansEaten.ToString().Substring(thouStart, 1); }
                else
                { place_thousands.c = ""; }

                holdingNumber =  Global.humansEaten;
            }
        }

        public void Units()
        {
            isUnit = true;

            unitsStart = 0;
            
            isTens = false;

            isHundreds = false;

            isThousands = false;
        }

        public void Tens()
        {
            isUnit = true;

            unitsStart = 1;
            
            isTens = true;
            tensStart = 0;

            isHundreds = false;

            isThousands = false;
        }

        public void Hundreds()
        {
            isUnit = true;

            unitsStart = 2;
            
            isTens = true;
            tensStart = 1;

            isHundreds = true;
            hunStart = 0;
            
            isThousands = false;
        }

        /// <summary>
        /// Four digits: each place reads one index further right, from thousands at 0 to units at
        /// 3.
        /// </summary>
        public void Thousands()
        {
            isUnit = true;
            
            unitsStart = 3;
            
            isTens = true;
            tensStart = 2;

            isHundreds = true;
            hunStart = 1;
            
            isThousands = true;
            thouStart = 0;
        }
    }
}
