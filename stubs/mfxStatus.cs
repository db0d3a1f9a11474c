// Stand-in for the status type of the media SDK that the hardware video decoder uses. The SDK
// is native and not on these machines; MfxException carries this type and nothing reads it.
public enum mfxStatus
{
}
