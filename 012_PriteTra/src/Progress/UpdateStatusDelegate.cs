/*
 * Integer callback that UpdateBase uses for the byte total and bytes written.
 */
namespace Progress
{
    using System;

    public delegate void ProgressCallback( int value );
}
