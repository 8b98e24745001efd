/*
 * Numbers each month by its position in a twelve-month year that starts in April, so April is 1,
 * January is 10 and March is 12.
 */
namespace IXTARIX.Mst
{
    public struct MonthCount
    {
        public const int Apr = 1;

        public const int May = 2;

        public const int Jun = 3;

        public const int Jul = 4;

        public const int Aug = 5;

        public const int Sep = 6;

        public const int Oct = 7;

        public const int Nov = 8;

        public const int Dec = 9;

        public const int Jan = 10;

        public const int Feb = 11;

        public const int Mar = 12;
    }
}
