// The namespace the ORG entity files import (using Shared;).
namespace Shared
{
}
