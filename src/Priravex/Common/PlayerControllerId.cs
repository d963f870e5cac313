/*
 * Eight player slots. Numbering starts at zero, so Player01 is 0 and Player08 is 7.
 */
using UnityEngine;

namespace Priravex.Common
{
    public enum PlayerControllerId
    {
        Player01,
        Player02,
        Player03,
        Player04,
        Player05,
        Player06,
        Player07,
        Player08,
    }
}
