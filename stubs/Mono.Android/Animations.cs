// A stand-in for Android's API (Mono.Android), which cannot be had here: animations keep their parameters; nothing moves.
namespace Android.Views.Animations
{
    public enum Dimension
    {
        RelativeToSelf = 1
    }

    public abstract class Animation
    {
        public long Duration { get; set; }

        public int RepeatCount { get; set; }

        public bool HasStarted { get; private set; }

        public void StartNow()
        {
            HasStarted = true;
        }
    }

    public class TranslateAnimation : Animation
    {
        /// <summary>
        /// This stub ignores the four Dimension arguments, unlike Android's TranslateAnimation,
        /// which keeps them to scale each value.
        /// </summary>
        public TranslateAnimation(Dimension fromXType, float fromXValue, Dimension toXType, float toXValue, Dimension fromYType, float fromYValue, Dimension toYType, float toYValue)
        {
            FromXValue = fromXValue;
            ToXValue = toXValue;
            FromYValue = fromYValue;
            ToYValue = toYValue;
        }

        public float FromXValue { get; }

        public float ToXValue { get; }

        public float FromYValue { get; }

        public float ToYValue { get; }
    }

    public class RotateAnimation : Animation
    {
        public RotateAnimation(float fromDegrees, float toDegrees, float pivotX, float pivotY)
        {
            FromDegrees = fromDegrees;
            ToDegrees = toDegrees;
            PivotX = pivotX;
            PivotY = pivotY;
        }

        public float FromDegrees { get; }

        public float ToDegrees { get; }

        public float PivotX { get; }

        public float PivotY { get; }
    }
}
