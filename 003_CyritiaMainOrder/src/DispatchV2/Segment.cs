/*
 * A vertical span stored as a top and a height, with the bottom derived, and ordered by its top.
 */
using System;

namespace Cyritia.Main.Order.DispatchV2;

public class Segment : IComparable<Segment>
{
    public float Top { get; set; }
    public float Bottom
    {
        get
        {
            return Top + Height;
        }
        set
        {
            // Setting Bottom keeps Top and resizes Height: Top 2 and Bottom 5 give Height 3.
            Height = value - Top;
        }
    }
    public float Height { get; set; }
    int IComparable<Segment>.CompareTo(Segment other)
    {
        if (other is null)
        {
            return 1;
        }
        return Top.CompareTo(other.Top);
    }
}
