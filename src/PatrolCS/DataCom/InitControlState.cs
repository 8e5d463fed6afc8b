/*
 * Declares a callback signature that enables or disables controls from one Boolean.
 */
using System;

namespace PatrolCS.DataCom
{
    internal delegate void InitControlState(Boolean UseState);
}
