/*
 * Pairs a display name with an integer tag; ToString returns the name, so text rendering of an
 * item shows only that name.
 */
using System;
using System.Windows.Forms;

namespace RC
{
    class MyListItem
    {   
        private string name;
        private int tag;
        public String Name { get { return name; } set { name = value; } }
        public int Tag { get { return tag; } set { tag = value; } }

        public override string ToString()
        {
            // Returns null if the item was built with a null name.
            return Name;
        }

        public MyListItem(string name, int tag)
        {
            Name = name;
            Tag = tag;
        }
    }
}
