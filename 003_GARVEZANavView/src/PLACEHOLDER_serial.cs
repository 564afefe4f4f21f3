// PLACEHOLDER (phase 1): to be written.
namespace Garveza.UCBComm
{
    public class GarvezaUCBSerial { }
}
