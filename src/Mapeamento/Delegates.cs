/*
 * Declares a callback type that hands an updated map image to its subscriber.
 */
using System.Drawing;
using ServiceSolaris;

namespace ServiceSolaris.Mapeamento
{
    public delegate void EventMap(Image mapa);
}
