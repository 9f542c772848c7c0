/*
 * Defines the three transfer directions, the FTP connection states, and a callback that reports a
 * state with its message.
 */
namespace ZalroVan.FTP {
    public enum Flux {
        LocalVersOctave,
        OctaveVersLocal,
        OctaveVersLocalSurDemande
    }

    public enum Status {
        Undefined,
        HostInvalid,
        HostValid,
        CredentialInvalid,
        ConnectionValid
    }

    delegate void FtpEventHandler(Status status, string FtpMessage);

}
