/*
 * Carries the clamped noise level that NoiseUpDown reports on every Value assignment.
 */
using System;

namespace CommonControl
{
    public class NoiseEventArgs : EventArgs
    {
        public int NoiseLevel;
    }
}
