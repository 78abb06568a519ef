/*
 * Empty ProcessStub subclass that adds no members of its own.
 */
using VCLib.Common;

namespace ProcessStubs
{
    public class ExportProcessStub : ProcessStub
    {
    }
}
