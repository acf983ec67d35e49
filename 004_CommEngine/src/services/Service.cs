/*
 * Every service exposes a readable and writable ServiceHeader.
 */
namespace services
{
    public interface Service
    {
        ServiceHeader SrvcHeader { get; set; }
    }
}
