/*
 * Declares an empty class with no members, fields or methods.
 */
using LanriRia;

namespace DrasaRo
{
    public class EinstellungenLesen
    {
    }
}
