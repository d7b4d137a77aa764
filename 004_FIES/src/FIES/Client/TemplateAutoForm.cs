/*
 * Plain class with size limits of 1200 by 400 and a string list.
 */
using System.Collections.Generic;
using FIES.Entities;

namespace FIES.Client
{
    class TemplateAutoForm
    {
        private int MaxWidth = 1200;
        private int MaxHeigth = 400;
        List<string> masType = new List<string>();
    }
}
