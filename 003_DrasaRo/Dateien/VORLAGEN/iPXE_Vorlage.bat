#!ipxe
# $TORVETO_FILE_VERSION$ = [1.0]
# Install script: computers with an entry pxelinux.cfg/01-<mac> boot WinPE, all others boot from disk.
set uefi $UEFI$
set supervise $SUPERVISE$
set hdgos $HDGOS$
imgfetch pxelinux.cfg/01-${net0/mac:hexhyp} || chain pxelinux.cfg/default || exit
kernel wimboot
initrd $BCD$ BCD
initrd boot/boot.sdi boot.sdi
initrd TORVETO10_Net_Use.cmd TORVETO10_Net_Use.cmd
initrd $IMAGE$ $IMAGE_DATEI$
boot
