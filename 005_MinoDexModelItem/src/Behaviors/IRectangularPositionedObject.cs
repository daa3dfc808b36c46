/*
 * Joins IPositionedObject with each shape contract, so a positioned rectangle, circle or polygon
 * has one type.
 */
namespace MinoDex.Model.Item.Behaviors
{
    public interface IRectangularPositionedObject : IPositionedObject, IRectangularObject
    {
    }

    public interface ICircularPositionedObject : IPositionedObject, ICircularObject
    {
    }

    public interface IPolygonPositionedObject : IPositionedObject, IPolygonObject
    {
    }
}
