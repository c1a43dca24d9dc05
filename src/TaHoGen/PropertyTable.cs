/*
 * An untyped key-value table, passed to compiled templates as their Properties constructor
 * argument.
 */
using System.Collections;

namespace TaHoGen {
    public class PropertyTable : Hashtable {
    }
}
