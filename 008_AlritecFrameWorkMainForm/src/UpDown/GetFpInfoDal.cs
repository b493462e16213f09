/*
 * GetFpInfo ignores its paging and filter arguments and returns null rather than an empty list, so
 * callers must check for null.
 */
using System;
using System.Collections.Generic;
using Alritec.Fwkp.BusinessObject;

namespace Alritec.Framework.MainForm.UpDown
{
    public class GetFpInfoDal
    {
        public List<Fpxx> GetFpInfo(String sPageNo, String sPageSize, UpdateTransMethod bszt, string fphm, string fpdm, string fpzl, string fpxl)
        {
            return null;
        }
    }
}
