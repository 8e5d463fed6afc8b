/*
 * Declares a callback signature that passes a single Boolean checked state.
 */
using System;

namespace PatrolCS.Common
{
    public delegate void CheckBoxClickedHandler(Boolean state);
}
