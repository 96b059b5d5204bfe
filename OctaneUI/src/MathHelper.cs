/*
 * Scales a position's offset from its target by a factor, so target (0,0,0), position (10,0,0) and
 * factor 0.5 give (5,0,0).
 */
using ManagedOctane;

namespace OctaneUI
{
	static class MathHelper
	{
		internal static Float_3 Zoom(Float_3 target, Float_3 position, float factor)
		{
			var dist = new Float_3(position.X - target.X, position.Y - target.Y, position.Z - target.Z);
			dist.X *= factor;
			dist.Y *= factor;
			dist.Z *= factor;
			dist.X += target.X;
			dist.Y += target.Y;
			dist.Z += target.Z;
			return dist;
		}
	}
}
