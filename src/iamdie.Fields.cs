/*
 * The rest of the partial class iamdie: whether this deer is down. iamdie.Start clears it and
 * bullet_Script sets it on the first body or head hit, so a deer is killed once.
 */
public partial class iamdie
{
	public bool iamdead;
}
