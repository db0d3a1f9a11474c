using System.Runtime.InteropServices;

namespace galvonor
{
    /// <summary>
    /// Offsets must match the native struct. Bytes 4 to 7 are skipped, so fields cannot be
    /// reordered freely.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct OrtPixelClassifier
    {
        [FieldOffset(0)] public float Threshold;
        [FieldOffset(8)] public float HeightScale;
        [FieldOffset(12)] public float WidthScale;
    }

    /// <summary>
    /// This is four ints in order, 16 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Rect
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;
    }
}

internal partial class Module1
{
    // Picks the class with the highest score; the pixel counts as foreground (255)
    // only when that class is not the background class and its score beats the threshold.
    internal static unsafe byte ClassifyPixel(galvonor.OrtPixelClassifier* classifier, float* scores, int length)
    {
        // Starting at zero means a pixel whose scores are all zero or negative keeps class 0 and
        // returns 0. Equal scores keep the earlier index.
        float bestScore = 0f;
        int bestClass = 0;

        if (length <= 0)
        {
            return 0;
        }

        for (int index = 0; index < length; index++)
        {
            float score = scores[index];
            if (score > bestScore)
            {
                bestClass = index;
                bestScore = score;
            }
        }

        if (bestClass != 0 && bestScore > classifier->Threshold)
        {
            return 255;
        }

        return 0;
    }

    // Maps a rectangle from model coordinates to frame coordinates.
    internal static unsafe galvonor.Rect* ScaleRect(galvonor.OrtPixelClassifier* classifier, galvonor.Rect* result, galvonor.Rect* input)
    {
        float widthScale = classifier->WidthScale;
        float heightScale = classifier->HeightScale;

        // The cast to int truncates toward zero. For example, X = 101 with WidthScale 1.5 gives
        // 151.5, which becomes 151.
        result->X = (int)((double)(float)input->X * widthScale);
        result->Y = (int)((double)(float)input->Y * heightScale);
        result->Width = (int)((double)(float)input->Width * widthScale);
        result->Height = (int)((double)(float)input->Height * heightScale);

        return result;
    }
}
