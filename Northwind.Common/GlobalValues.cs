/*
 * A static string field shared across the process, null until assigned.
 */
namespace Northwind.Common
{
    public class GlobalValues
    {
        public static string NWSvcURI;
    }
}
