/*
 * Decides whether two shapes overlap, for ellipses, rectangles and polygons, each with an optional
 * rotation angle in degrees around its position. ObjectsOverlap first intersects the axis-aligned
 * boxes from CalculateBoundingBox and stops if they miss. It then walks integer x columns through
 * the shared box, asks GetObjectHotSpotRanges for the vertical spans each shape covers there, and
 * reports overlap at the first pair of spans that overlap. The geometry treats Position as the
 * shape's centre; ObjectsOverlapWithTopLeftPointAsPosition converts copies from top-left positions
 * first.
 */
using System;
using System.Collections.Generic;
using MinoDex.Model.Item.Behaviors;
using System.Linq;
using Newtonsoft.Json;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Utilities
{	
	using Point = General.Point;
	
	/// <summary>
	/// Integer interval, used both for one axis of a bounding box and for the vertical span a shape
	/// covers at one x.
	/// </summary>
	public class HotSpotRange 
	{
		public int Min { get; set; }
		public int Max { get; set; }
	}

	public class BoundingBox
	{
		public HotSpotRange HotSpotRangeX { get; set; }
		public HotSpotRange HotSpotRangeY { get; set; }
	}

	public static class FabricUtil
	{
		/// <summary>
		/// Converts copies of both objects, so the callers' objects keep their top-left positions.
		/// </summary>
		public static bool ObjectsOverlapWithTopLeftPointAsPosition(IPositionedObject objectA, IPositionedObject objectB)
		{
			var objAClone = ConvertPositionFromTopLeftToCenter(objectA);
			var objBClone = ConvertPositionFromTopLeftToCenter(objectB);

			return ObjectsOverlap(objAClone, objBClone);
		}
		
		public static IPositionedObject ConvertPositionFromTopLeftToCenter(IPositionedObject positionedObject)
		{
			var rotation = IsRotatable(positionedObject) ? (positionedObject as IPositionedRotatableObject).Angle * Math.PI / 180 : 0;

			// The JSON round trip gives a separate object, so moving its Position leaves the
			// source alone.
			var newObject = CloneObject(positionedObject);
			
			if (IsCircular(positionedObject))
			{
				throw new Exception("This is not implemented");
			}

			if (IsRectangular(positionedObject))
			{
				var rect = (newObject as IRectangularPositionedObject)!;

				// Adds half of the vector (Width, Height) rotated by the angle. Example: top-left
				// (10,10), Width 40, Height 20, angle 90: X = 10 + (0 - 20)/2 = 0, Y = 10 + (40 +
				// 0)/2 = 30; at angle 0 the same object gives (30,20).
				newObject.Position.X = (int)(newObject.Position.X + (rect.Width * Math.Cos(rotation) - rect.Height * Math.Sin(rotation)) / 2);
				newObject.Position.Y = (int)(newObject.Position.Y + (rect.Width * Math.Sin(rotation) + rect.Height * Math.Cos(rotation)) / 2);
			}

			return newObject;
		}

		/// <summary>
		/// Rotation is included; an object of none of the three shapes gives null.
		/// </summary>
		public static BoundingBox CalculateBoundingBox(IPositionedObject positionedObject)
		{
			if (IsCircular(positionedObject))
			{
				var circle = (ICircularPositionedObject)positionedObject;
				var theta = (IsRotatable(positionedObject) ? ((IPositionedRotatableObject)positionedObject).Angle : 0) * Math.PI / 180;

				// For x = Rx·cos t·cos θ − Ry·sin t·sin θ, the x extremes lie where its derivative
				// is zero, at t = atan(−Ry·tan θ / Rx) and t + π; the y extremes use the cotangent
				// the same way. At angle 0 the cotangent is infinite, Atan gives π/2, and y spans
				// Position.Y ± RadiusY.
				var angleRightX = Math.Atan(-circle.RadiusY * Math.Tan(theta) / circle.RadiusX);
				var angleLeftX = angleRightX + Math.PI;
				var angleRightY = Math.Atan(circle.RadiusY * (1 / Math.Tan(theta)) / circle.RadiusX);
				var angleLeftY = angleRightY + Math.PI;

				var xRight = positionedObject.Position.X + circle.RadiusX * Math.Cos(angleRightX) * Math.Cos(theta) - circle.RadiusY * Math.Sin(angleRightX) * Math.Sin(theta);
				var xLeft = positionedObject.Position.X + circle.RadiusX * Math.Cos(angleLeftX) * Math.Cos(theta) - circle.RadiusY * Math.Sin(angleLeftX) * Math.Sin(theta);

				var yTop = positionedObject.Position.Y + circle.RadiusY * Math.Sin(angleRightY) * Math.Cos(theta) + circle.RadiusX * Math.Cos(angleRightY) * Math.Sin(theta);
				var yBottom = positionedObject.Position.Y + circle.RadiusY * Math.Sin(angleLeftY) * Math.Cos(theta) + circle.RadiusX * Math.Cos(angleLeftY) * Math.Sin(theta);

				// Floor and Ceiling round the box outward to whole numbers.
				return new BoundingBox
				{
					HotSpotRangeX = new HotSpotRange { Min = (int)Math.Floor(Math.Min(xRight, xLeft)), Max = (int)Math.Ceiling(Math.Max(xRight, xLeft)) },
					HotSpotRangeY = new HotSpotRange { Min = (int)Math.Floor(Math.Min(yTop, yBottom)), Max = (int)Math.Ceiling(Math.Max(yTop, yBottom)) }
				};
			}

			if (IsRectangular(positionedObject))
			{
				var rect = (IRectangularPositionedObject)positionedObject;

				// The corners are already rotated and moved to the position, so their smallest and
				// largest coordinates form the box.
				var points = new List<Point>
				{
					RectangleTopLeft(rect),
					RectangleTopRight(rect),
					RectangleBottomLeft(rect),
					RectangleBottomRight(rect)
				};

				return new BoundingBox
				{
					HotSpotRangeX = new HotSpotRange
					{
						Min = points.Min(p => p.X),
						Max = points.Max(p => p.X)
					},
					HotSpotRangeY = new HotSpotRange
					{
						Min = points.Min(p => p.Y),
						Max = points.Max(p => p.Y)
					}
				};
			}

			if (IsPolygon(positionedObject))
			{
				var poly = (IPolygonPositionedObject)positionedObject;
				// Polygon points are relative to the position; they are rotated and shifted before
				// taking min and max, and an empty point list makes Min throw.
				var pointsRotatedToObject = poly.Points.Select(p => RotatePointAroundCenterForAngle(poly, p)).ToList();

				return new BoundingBox
				{
					HotSpotRangeX = new HotSpotRange
					{
						Min = pointsRotatedToObject.Min(p => p.X),
						Max = pointsRotatedToObject.Max(p => p.X)
					},
					HotSpotRangeY = new HotSpotRange
					{
						Min = pointsRotatedToObject.Min(p => p.Y),
						Max = pointsRotatedToObject.Max(p => p.Y)
					}
				};
			}

			return null;
		}

		/// <summary>
		/// Throws when either object is null. Scans x from the shared box's Min up to but not
		/// including its Max, and returns true at the first column where any span of A overlaps any
		/// span of B.
		/// </summary>
		public static bool ObjectsOverlap(IPositionedObject objectA, IPositionedObject objectB)
		{
			if (objectA == null || objectB == null)
			{
				throw new Exception("Can not check overlap between objects. One of the objects is undefined or null.");
			}

			var box1 = CalculateBoundingBox(objectA);
			var box2 = CalculateBoundingBox(objectB);

			var overlappingBox = GetOverlappingBox(box1, box2);
			if (overlappingBox == null)
			{
				return false;
			}

			for (var x = overlappingBox.HotSpotRangeX.Min; x < overlappingBox.HotSpotRangeX.Max; x++)
			{
				var objectAHots = GetObjectHotSpotRanges(objectA, x);
				var objectBHots = GetObjectHotSpotRanges(objectB, x);

				foreach (var rangeA in objectAHots)
				{
					foreach (var rangeB in objectBHots)
					{
						if (DoHotSpotRangesOverlap(rangeA, rangeB))
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Half-size corner offset, then rotated and moved. A Height of 0 is taken as 20, and
		/// integer division truncates toward zero. Example: Width 40, Height 0 at (100,50), angle
		/// 0: (−20,−10) becomes (80,40).
		/// </summary>
		public static Point RectangleTopLeft(IRectangularPositionedObject positionedObject)
		{
			var p = new Point
			{
				X = -(int)positionedObject.Width / 2,
				Y = -(int)(positionedObject.Height == 0 ? 20 : (int)positionedObject.Height) / 2
			};

			return RotatePointAroundCenterForAngle(positionedObject, p);
		}

		/// <summary>
		/// Same scheme as RectangleTopLeft, with x positive.
		/// </summary>
		public static Point RectangleTopRight(IRectangularPositionedObject positionedObject)
		{
			var p = new Point
			{
				X = (int)positionedObject.Width / 2,
				Y = -(int)(positionedObject.Height == 0 ? 20 : (int)positionedObject.Height) / 2
			};

			return RotatePointAroundCenterForAngle(positionedObject, p);
		}

		/// <summary>
		/// Same scheme, with y positive.
		/// </summary>
		public static Point RectangleBottomLeft(IRectangularPositionedObject positionedObject)
		{
			var p = new Point
			{
				X = -(int)positionedObject.Width / 2,
				Y = (int)(positionedObject.Height == 0 ? 20 : (int)positionedObject.Height) / 2
			};

			return RotatePointAroundCenterForAngle(positionedObject, p);
		}

		/// <summary>
		/// Same scheme, with both x and y positive.
		/// </summary>
		public static Point RectangleBottomRight(IRectangularPositionedObject positionedObject)
		{
			var p = new Point
			{
				X = (int)positionedObject.Width / 2,
				Y = (int)(positionedObject.Height == 0 ? 20 : (int)positionedObject.Height) / 2
			};

			return RotatePointAroundCenterForAngle(positionedObject, p);
		}

		/// <summary>
		/// Standard 2D rotation of an offset, then the position is added; the results truncate
		/// toward zero. Example: (10,0) at 90 degrees around (5,5) gives (5,15).
		/// </summary>
		public static Point RotatePointAroundCenterForAngle(IPositionedObject obj, Point point)
		{
			var theta = (IsRotatable(obj) ? ((IPositionedRotatableObject)obj).Angle : 0) * Math.PI / 180;

			var sinTheta = Math.Sin(theta);
			var cosTheta = Math.Cos(theta);

			var newX = (point.X * cosTheta) - (point.Y * sinTheta) + obj.Position.X;
			var newY = (point.X * sinTheta) + (point.Y * cosTheta) + obj.Position.Y;

			return new Point
			{
				X = (int)newX,
				Y = (int)newY
			};
		}

		/// <summary>
		/// Takes the larger Min and the smaller Max on each axis, or returns null when either axis
		/// misses.
		/// </summary>
		private static BoundingBox GetOverlappingBox(BoundingBox boxA, BoundingBox boxB)
		{
			var overlappingHHSR = DoHotSpotRangesOverlap(boxA.HotSpotRangeX, boxB.HotSpotRangeX);
			var overlappingVHSR = DoHotSpotRangesOverlap(boxA.HotSpotRangeY, boxB.HotSpotRangeY);
			if (!overlappingHHSR || !overlappingVHSR)
				return null;

			return new BoundingBox
			{
				HotSpotRangeX = new HotSpotRange
				{
					Min = (int)Math.Floor((double)Math.Max(boxA.HotSpotRangeX.Min, boxB.HotSpotRangeX.Min)),
					Max = (int)Math.Ceiling((double)Math.Min(boxA.HotSpotRangeX.Max, boxB.HotSpotRangeX.Max)),
				},
				HotSpotRangeY = new HotSpotRange
				{
					Min = (int)Math.Floor((double)Math.Max(boxA.HotSpotRangeY.Min, boxB.HotSpotRangeY.Min)),
					Max = (int)Math.Ceiling((double)Math.Min(boxA.HotSpotRangeY.Max, boxB.HotSpotRangeY.Max)),
				}
			};
		}

		/// <summary>
		/// Ranges that only touch at an end don't count: [0,5] and [5,10] fail every test.
		/// Identical ranges count, and so does one that shares an end with the other and lies
		/// inside it, such as [0,10] and [0,4] through the third test.
		/// </summary>
		private static bool DoHotSpotRangesOverlap(HotSpotRange rangeA, HotSpotRange rangeB)
		{
			return (
				(rangeA.Min == rangeB.Min && rangeA.Max == rangeB.Max) ||
				(rangeA.Min < rangeB.Min && rangeB.Min < rangeA.Max) ||
				(rangeA.Min < rangeB.Max && rangeB.Max < rangeA.Max) ||
				(rangeB.Min < rangeA.Min && rangeA.Min < rangeB.Max) ||
				(rangeB.Min < rangeA.Max && rangeA.Max < rangeB.Max)
			);
		}

		/// <summary>
		/// An empty list means the shape doesn't reach column x; an unknown shape type throws.
		/// </summary>
		private static List<HotSpotRange> GetObjectHotSpotRanges(IPositionedObject obj, int x)
		{
			var hotSpotRanges = new List<HotSpotRange>();

			var angle = IsRotatable(obj) ? (obj as IPositionedRotatableObject).Angle * Math.PI / 180 : 0;

			if (obj is ICircularObject circ)
			{
				// The ellipse's x offset at parameter t is p1·sin t + p2·cos t = R·sin(t + p3),
				// with R = √(p1² + p2²). Alpha and beta are the two t where it equals pX, and y1
				// and y2 are the ellipse's y at those t. The ratio is clamped to [−1, 1], so
				// columns outside the ellipse give its extreme point instead of NaN. Example:
				// angle 0, Rx 10, Ry 5, centre (0,0), x 0: the span is [−5, 5].
				var p1 = -circ.RadiusY * Math.Sin(angle);
				var p2 = circ.RadiusX * Math.Cos(angle);
				var pX = x - obj.Position.X;

				var p3 = Math.Acos(p1 / Math.Sqrt(Math.Pow(p1, 2) + Math.Pow(p2, 2)));

				var alpha = Math.Asin((Math.Max(-1, Math.Min(1, pX / Math.Sqrt(Math.Pow(p1, 2) + Math.Pow(p2, 2)))))) - p3;
				var beta = Math.Asin((Math.Max(-1, Math.Min(1, -pX / Math.Sqrt(Math.Pow(p1, 2) + Math.Pow(p2, 2)))))) - p3 - Math.PI;

				var y1 = obj.Position.Y + circ.RadiusY * Math.Sin(alpha) * Math.Cos(angle) + circ.RadiusX * Math.Cos(alpha) * Math.Sin(angle);
				var y2 = obj.Position.Y + circ.RadiusY * Math.Sin(beta) * Math.Cos(angle) + circ.RadiusX * Math.Cos(beta) * Math.Sin(angle);

				hotSpotRanges.Add(new HotSpotRange { Min = (int)Math.Min(y1, y2), Max = (int)Math.Max(y1, y2) });
			}
			else if (obj is IRectangularPositionedObject rect)
			{
				var topLeft = RectangleTopLeft(rect);
				var topRight = RectangleTopRight(rect);
				var bottomRight = RectangleBottomRight(rect);
				var bottomLeft = RectangleBottomLeft(rect);

				// Each edge gives its y at x, or null when it is vertical or doesn't reach x.
				var y1 = GetYForXOnLine(topLeft, topRight, x);
				var y2 = GetYForXOnLine(topRight, bottomRight, x);
				var y3 = GetYForXOnLine(bottomLeft, bottomRight, x);
				var y4 = GetYForXOnLine(topLeft, bottomLeft, x);

				var yValues = new List<double?>() { y1, y2, y3, y4 };

				// Filled when any edge meets x, with the span of the edges that meet it.
				if (yValues.Any(y => y != null))
				{
					hotSpotRanges.Add(new HotSpotRange
					{
						Min = (int)yValues.Where(y => y != null).Min(),
						Max = (int)yValues.Where(y => y != null).Max()
					});
				}
			}
			else if (obj is IPolygonPositionedObject poly)
			{
				// Scan-line method: collect the y of every edge crossing x, sort them, and treat
				// each consecutive pair as an inside span.
				var pointsRotatedToObject = poly.Points.Select(p => RotatePointAroundCenterForAngle(obj, p)).ToList();

				var yValues = new List<double>();

				for (var j = 0; j < pointsRotatedToObject.Count; j++)
				{
					var p1 = pointsRotatedToObject[j];
					var p2 = pointsRotatedToObject[(j + 1) % pointsRotatedToObject.Count];
					var p3 = pointsRotatedToObject[(j + 2) % pointsRotatedToObject.Count];

					var y = GetYForXOnLine(p1, p2, x);
					// A crossing at the end vertex p2 is skipped unless the next edge is vertical,
					// so a vertex shared by two edges is taken from the following edge only.
					if (y != null && !(x == p2.X && p2.X != p3.X))
					{
						var previousP = pointsRotatedToObject[(j + pointsRotatedToObject.Count - 1) % pointsRotatedToObject.Count];
						var twoPointsAgoP = pointsRotatedToObject[(j + pointsRotatedToObject.Count - 2) % pointsRotatedToObject.Count];

						// When p1 lies on the column, its y is added twice if one of three tests
						// holds. In the first, p2 and the previous point lie on the same side of x
						// (or both on it), so the outline turns back at p1. The second and third
						// look past a vertical edge just before or just after p1 and compare
						// points on opposite sides.
						var first = p1.X == x && Math.Sign(p1.X - p2.X) - Math.Sign(p1.X - previousP.X) == 0;
						var second = p1.X == x && previousP.X == x && Math.Abs(Math.Sign(p1.X - p2.X) - Math.Sign(p1.X - twoPointsAgoP.X)) == 2;
						var third = p1.X == x && p2.X == x && Math.Abs(Math.Sign(p1.X - p3.X) - Math.Sign(p1.X - previousP.X)) == 2;
						if (first || second || third)
						{
							yValues.Add((double)y);
							yValues.Add((double)y);
						}
						else
						{
							yValues.Add((double)y);
						}
					}
				}

				// Pairs are taken in sorted order, and a pair adds a span only when its second
				// value is larger, so zero-length pairs are dropped.
				yValues.Sort();
				for (var j = 0; j < yValues.Count; j += 2)
				{
					if (yValues[j + 1] > yValues[j])
					{
						hotSpotRanges.Add(new HotSpotRange { Min = (int)yValues[j], Max = (int)yValues[j + 1] });
					}
				}
			}
			else
			{
				throw new Exception("Unknown hotspot type.");
			}

			return hotSpotRanges;
		}

		/// <summary>
		/// Linear interpolation with the ends included. The points are ordered by x first, and a
		/// vertical segment gives null. Example: (0,0), (10,20) at x 5 gives 10.
		/// </summary>
		private static double? GetYForXOnLine(Point p1, Point p2, double x)
		{
			if (p1.X > p2.X)
			{
				return GetYForXOnLine(p2, p1, x);
			}

			if (x < p1.X || x > p2.X || p1.X == p2.X)
			{
				return null;
			}

			return p1.Y + (double)(p2.Y - p1.Y) / (p2.X - p1.X) * (x - p1.X);
		}

		private static bool IsRotatable(IPositionedObject positionedObject)
		{
			return positionedObject is IPositionedRotatableObject;
		}

		private static bool IsCircular(IPositionedObject positionedObject)
		{
			return positionedObject is ICircularPositionedObject;
		}

		private static bool IsRectangular(IPositionedObject positionedObject)
		{
			return positionedObject is IRectangularPositionedObject;
		}

		private static bool IsPolygon(IPositionedObject positionedObject)
		{
			return positionedObject is IPolygonPositionedObject;
		}

		private static IPositionedObject CloneObject(IPositionedObject source)
		{
			// The concrete type is written along, since an interface can't be created as such.
			var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Objects };
			return JsonConvert.DeserializeObject<IPositionedObject>(JsonConvert.SerializeObject(source, settings), settings);
		}
	}
}
