/*
 * Converts between angles in radians, the four-value RotationType and the GDI+ RotateFlipType, and
 * composes RotateFlipType values. GetRotationType snaps an angle to a quarter turn.
 * GetRotateFlipType and GetRotateType map RotationType to and from the four unflipped
 * RotateFlipType members. Reverse gives the turn that undoes another, and Combine composes two
 * rotate-flip steps by table lookup. Each switch throws InvalidEnumArgumentException for a value
 * outside its cases, so bad input fails instead of falling back to no rotation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Helps with 90-degree rotation calculation.
    /// </summary>
    public static class Rotation
    {
        /// <summary>
        /// Gets the rotation type.
        /// </summary>
        public static RotationType GetRotationType(double rotation)
        {
            // The remainder of a full turn lies between -PI and PI, so angles that differ by a full
            // turn give the same type. For example, 1.0 rad lies between 0.25 PI (about 0.785) and
            // 0.75 PI (about 2.356), so it gives Rotation270; -1.0 rad and 1.5 PI give Rotation90.
            rotation = Math.IEEERemainder(rotation, 2 * Math.PI);

            // A boundary value goes to the next case up: exactly -0.75 PI gives Rotation90, -0.25
            // PI gives None, 0.25 PI gives Rotation270 and 0.75 PI gives Rotation180. Both ends of
            // the remainder's range, -PI and PI, give Rotation180, so a half turn either way maps
            // the same.
            if (rotation < -Math.PI * 0.75) return RotationType.Rotation180;
            if (rotation < -Math.PI * 0.25) return RotationType.Rotation90;
            if (rotation < +Math.PI * 0.25) return RotationType.None;
            if (rotation < +Math.PI * 0.75) return RotationType.Rotation270;

            // NaN and infinite inputs also end here: the remainder is NaN, every comparison above
            // is false, and the result is Rotation180.
            return RotationType.Rotation180;
        }

        /// <summary>
        /// Returns rotation type which reverses
        /// the rotation specified.
        /// </summary>
        /// <param name="rotation">
        /// The rotation type.
        /// </param>
        public static RotationType Reverse(RotationType rotation)
        {
            // Rotation90 and Rotation270 swap, while None and Rotation180 are their own inverse.
            // Passing a type and its reverse through GetRotateFlipType and then Combine always
            // gives RotateNoneFlipNone; for example Rotate90FlipNone with Rotate270FlipNone.
            switch (rotation)
            {
                case RotationType.None: return RotationType.None;
                case RotationType.Rotation90: return RotationType.Rotation270;
                case RotationType.Rotation180: return RotationType.Rotation180;
                case RotationType.Rotation270: return RotationType.Rotation90;
                default:
                    throw new InvalidEnumArgumentException(
                        "rotation", (int)rotation, typeof(RotationType));
            }
        }

        /// <summary>
        /// Gets the rotation flip type.
        /// </summary>
        public static RotateFlipType GetRotateFlipType(RotationType rotation)
        {
            // Only the four unflipped members are produced, so the result never mirrors;
            // GetRotateType maps these four straight back.
            switch (rotation)
            {
                case RotationType.None: return RotateFlipType.RotateNoneFlipNone;
                case RotationType.Rotation90: return RotateFlipType.Rotate90FlipNone;
                case RotationType.Rotation180: return RotateFlipType.Rotate180FlipNone;
                case RotationType.Rotation270: return RotateFlipType.Rotate270FlipNone;
                default: throw new InvalidEnumArgumentException(
                    "rotation", (int)rotation, typeof(RotationType));
            }
        }

        /// <summary>
        /// Gets the rotation type.
        /// </summary>
        public static RotationType GetRotateType(RotateFlipType rotateFlip)
        {
            // Each Y or XY alias of RotateFlipType shares its numeric value with one of the eight
            // X or None members, so it matches that member's case; Rotate180FlipXY equals
            // RotateNoneFlipNone and gives None, and RotateNoneFlipXY equals Rotate180FlipNone and
            // gives Rotation180. Any value with an X flip, such as RotateNoneFlipX, reaches the
            // default and throws.
            switch (rotateFlip)
            {
                case RotateFlipType.RotateNoneFlipNone: return RotationType.None;
                case RotateFlipType.Rotate90FlipNone: return RotationType.Rotation90;
                case RotateFlipType.Rotate180FlipNone: return RotationType.Rotation180;
                case RotateFlipType.Rotate270FlipNone: return RotationType.Rotation270;
                default: throw new InvalidEnumArgumentException(
                    "rotateFlip", (int)rotateFlip, typeof(RotateFlipType));
            }
        }

        /// <summary>
        /// Combines two modifications.
        /// </summary>
        public static RotateFlipType Combine(
            RotateFlipType type1, RotateFlipType type2)
        {
            // Applies type1 and then type2. Rotations add modulo 360 and two FlipX cancel out; after
            // a flipped type1, the rotation of type2 turns the other way and is subtracted. For
            // example, Rotate90FlipNone combined with Rotate270FlipNone gives RotateNoneFlipNone,
            // and RotateNoneFlipX combined with Rotate90FlipNone gives Rotate270FlipX. Only the eight
            // values named in the cases are accepted, so any alias value throws.
            switch (type1)
            {
                // An identity first step leaves type2 unchanged, so this block returns each type2
                // as it is.
                case RotateFlipType.RotateNoneFlipNone:
                    switch (type2)
                    {
                        case RotateFlipType.RotateNoneFlipNone: return RotateFlipType.RotateNoneFlipNone;
                        case RotateFlipType.Rotate90FlipNone: return RotateFlipType.Rotate90FlipNone;
                        case RotateFlipType.Rotate180FlipNone: return RotateFlipType.Rotate180FlipNone;
                        case RotateFlipType.Rotate270FlipNone: return RotateFlipType.Rotate270FlipNone;
                        case RotateFlipType.RotateNoneFlipX: return RotateFlipType.RotateNoneFlipX;
                        case RotateFlipType.Rotate90FlipX: return RotateFlipType.Rotate90FlipX;
                        case RotateFlipType.Rotate180FlipX: return RotateFlipType.Rotate180FlipX;
                        case RotateFlipType.Rotate270FlipX: return RotateFlipType.Rotate270FlipX;
                        default: throw new InvalidEnumArgumentException(
                            "type2", (int)type2, typeof(RotateFlipType));
                    }
                // With an unflipped first step, rotations add modulo 360 and the flip comes only
                // from type2: 90 plus 180 gives Rotate270FlipNone, and 90 plus 270 wraps to
                // RotateNoneFlipNone.
                case RotateFlipType.Rotate90FlipNone:
                    switch (type2)
                    {
                        case RotateFlipType.RotateNoneFlipNone: return RotateFlipType.Rotate90FlipNone;
                        case RotateFlipType.Rotate90FlipNone: return RotateFlipType.Rotate180FlipNone;
                        case RotateFlipType.Rotate180FlipNone: return RotateFlipType.Rotate270FlipNone;
                        case RotateFlipType.Rotate270FlipNone: return RotateFlipType.RotateNoneFlipNone;
                        case RotateFlipType.RotateNoneFlipX: return RotateFlipType.Rotate90FlipX;
                        case RotateFlipType.Rotate90FlipX: return RotateFlipType.Rotate180FlipX;
                        case RotateFlipType.Rotate180FlipX: return RotateFlipType.Rotate270FlipX;
                        case RotateFlipType.Rotate270FlipX: return RotateFlipType.RotateNoneFlipX;
                        default: throw new InvalidEnumArgumentException(
                            "type2", (int)type2, typeof(RotateFlipType));
                    }
                // A half turn first: 180 plus 90 gives 270, 180 plus 180 wraps to 0, and 180 plus
                // 270 gives 450, which wraps to 90, so Rotate270FlipX yields Rotate90FlipX.
                case RotateFlipType.Rotate180FlipNone:
                    switch (type2)
                    {
                        case RotateFlipType.RotateNoneFlipNone: return RotateFlipType.Rotate180FlipNone;
                        case RotateFlipType.Rotate90FlipNone: return RotateFlipType.Rotate270FlipNone;
                        case RotateFlipType.Rotate180FlipNone: return RotateFlipType.RotateNoneFlipNone;
                        case RotateFlipType.Rotate270FlipNone: return RotateFlipType.Rotate90FlipNone;
                        case RotateFlipType.RotateNoneFlipX: return RotateFlipType.Rotate180FlipX;
                        case RotateFlipType.Rotate90FlipX: return RotateFlipType.Rotate270FlipX;
                        case RotateFlipType.Rotate180FlipX: return RotateFlipType.RotateNoneFlipX;
                        case RotateFlipType.Rotate270FlipX: return RotateFlipType.Rotate90FlipX;
                        default: throw new InvalidEnumArgumentException(
                            "type2", (int)type2, typeof(RotateFlipType));
                    }
                // A three-quarter turn first: 270 plus 90 wraps to 0 and 270 plus 270 gives 540,
                // which wraps to 180, as in Rotate270FlipNone with Rotate270FlipNone giving
                // Rotate180FlipNone.
                case RotateFlipType.Rotate270FlipNone:
                    switch (type2)
                    {
                        case RotateFlipType.RotateNoneFlipNone: return RotateFlipType.Rotate270FlipNone;
                        case RotateFlipType.Rotate90FlipNone: return RotateFlipType.RotateNoneFlipNone;
                        case RotateFlipType.Rotate180FlipNone: return RotateFlipType.Rotate90FlipNone;
                        case RotateFlipType.Rotate270FlipNone: return RotateFlipType.Rotate180FlipNone;
                        case RotateFlipType.RotateNoneFlipX: return RotateFlipType.Rotate270FlipX;
                        case RotateFlipType.Rotate90FlipX: return RotateFlipType.RotateNoneFlipX;
                        case RotateFlipType.Rotate180FlipX: return RotateFlipType.Rotate90FlipX;
                        case RotateFlipType.Rotate270FlipX: return RotateFlipType.Rotate180FlipX;
                        default: throw new InvalidEnumArgumentException(
                            "type2", (int)type2, typeof(RotateFlipType));
                    }
                // With a flipped first step, the result's rotation is type1's minus type2's,
                // modulo 360, and its flip is on only when type2 has none. Here type1's rotation
                // is 0, so Rotate90FlipX gives 0 minus 90, which is 270, with the flips
                // cancelling: Rotate270FlipNone.
                case RotateFlipType.RotateNoneFlipX:
                    switch (type2)
                    {
                        case RotateFlipType.RotateNoneFlipNone: return RotateFlipType.RotateNoneFlipX;
                        case RotateFlipType.Rotate90FlipNone: return RotateFlipType.Rotate270FlipX;
                        case RotateFlipType.Rotate180FlipNone: return RotateFlipType.Rotate180FlipX;
                        case RotateFlipType.Rotate270FlipNone: return RotateFlipType.Rotate90FlipX;
                        case RotateFlipType.RotateNoneFlipX: return RotateFlipType.RotateNoneFlipNone;
                        case RotateFlipType.Rotate90FlipX: return RotateFlipType.Rotate270FlipNone;
                        case RotateFlipType.Rotate180FlipX: return RotateFlipType.Rotate180FlipNone;
                        case RotateFlipType.Rotate270FlipX: return RotateFlipType.Rotate90FlipNone;
                        default: throw new InvalidEnumArgumentException(
                            "type2", (int)type2, typeof(RotateFlipType));
                    }
                // From 90 with a flip: minus 90 gives RotateNoneFlipX, minus 180 gives 270 and so
                // Rotate270FlipX, and a flipped Rotate180FlipX gives Rotate270FlipNone.
                case RotateFlipType.Rotate90FlipX:
                    switch (type2)
                    {
                        case RotateFlipType.RotateNoneFlipNone: return RotateFlipType.Rotate90FlipX;
                        case RotateFlipType.Rotate90FlipNone: return RotateFlipType.RotateNoneFlipX;
                        case RotateFlipType.Rotate180FlipNone: return RotateFlipType.Rotate270FlipX;
                        case RotateFlipType.Rotate270FlipNone: return RotateFlipType.Rotate180FlipX;
                        case RotateFlipType.RotateNoneFlipX: return RotateFlipType.Rotate90FlipNone;
                        case RotateFlipType.Rotate90FlipX: return RotateFlipType.RotateNoneFlipNone;
                        case RotateFlipType.Rotate180FlipX: return RotateFlipType.Rotate270FlipNone;
                        case RotateFlipType.Rotate270FlipX: return RotateFlipType.Rotate180FlipNone;
                        default: throw new InvalidEnumArgumentException(
                            "type2", (int)type2, typeof(RotateFlipType));
                    }
                // From 180 with a flip: minus 90 gives 90, so Rotate90FlipNone yields
                // Rotate90FlipX; minus 270 gives -90, which is 270, so Rotate270FlipX yields
                // Rotate270FlipNone.
                case RotateFlipType.Rotate180FlipX:
                    switch (type2)
                    {
                        case RotateFlipType.RotateNoneFlipNone: return RotateFlipType.Rotate180FlipX;
                        case RotateFlipType.Rotate90FlipNone: return RotateFlipType.Rotate90FlipX;
                        case RotateFlipType.Rotate180FlipNone: return RotateFlipType.RotateNoneFlipX;
                        case RotateFlipType.Rotate270FlipNone: return RotateFlipType.Rotate270FlipX;
                        case RotateFlipType.RotateNoneFlipX: return RotateFlipType.Rotate180FlipNone;
                        case RotateFlipType.Rotate90FlipX: return RotateFlipType.Rotate90FlipNone;
                        case RotateFlipType.Rotate180FlipX: return RotateFlipType.RotateNoneFlipNone;
                        case RotateFlipType.Rotate270FlipX: return RotateFlipType.Rotate270FlipNone;
                        default: throw new InvalidEnumArgumentException(
                            "type2", (int)type2, typeof(RotateFlipType));
                    }
                // From 270 with a flip: minus 90 gives 180 and minus 270 gives 0, so
                // Rotate270FlipX with itself yields RotateNoneFlipNone, undoing the step.
                case RotateFlipType.Rotate270FlipX:
                    switch (type2)
                    {
                        case RotateFlipType.RotateNoneFlipNone: return RotateFlipType.Rotate270FlipX;
                        case RotateFlipType.Rotate90FlipNone: return RotateFlipType.Rotate180FlipX;
                        case RotateFlipType.Rotate180FlipNone: return RotateFlipType.Rotate90FlipX;
                        case RotateFlipType.Rotate270FlipNone: return RotateFlipType.RotateNoneFlipX;
                        case RotateFlipType.RotateNoneFlipX: return RotateFlipType.Rotate270FlipNone;
                        case RotateFlipType.Rotate90FlipX: return RotateFlipType.Rotate180FlipNone;
                        case RotateFlipType.Rotate180FlipX: return RotateFlipType.Rotate90FlipNone;
                        case RotateFlipType.Rotate270FlipX: return RotateFlipType.RotateNoneFlipNone;
                        default: throw new InvalidEnumArgumentException(
                            "type2", (int)type2, typeof(RotateFlipType));
                    }
                // Reached only when type1's numeric value lies outside 0 to 7, since each alias
                // value matches one of the eight cases above.
                default: throw new InvalidEnumArgumentException(
                    "type1", (int)type1, typeof(RotateFlipType));
            }
        }
    }
}
