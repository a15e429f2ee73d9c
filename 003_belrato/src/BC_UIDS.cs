/*
This file contains all the GUIDS UUID_DEFINEs.  These are not to be changed.
*/

class BC_UIDS
{
	//	{f1d35f0d-ee47-4071-aec6-685e629bdf39}
	public const string UUID_DEFINE_TypeLib  = "f1d35f0d-ee47-4071-aec6-685e629bdf39";
	//	{8d3f2c15-1e12-4253-9114-6144f98728e5}
	public const string UUID_DEFINE_BCContractData = "8d3f2c15-1e12-4253-9114-6144f98728e5";
	//	{a46be27f-fe44-41bd-9d3c-ea14015ecb34}
	public const string UUID_DEFINE_BCRTData  = "a46be27f-fe44-41bd-9d3c-ea14015ecb34";
	//	{38ead99e-082b-4e39-afd5-9655ef3b082b}
	public const string UUID_DEFINE_BELRATOInterface = "38ead99e-082b-4e39-afd5-9655ef3b082b";
	//	{239d40a1-6888-4151-8ccd-908bfa6e3a8a}
	public const string UUID_DEFINE_BELRATOEvents = "239d40a1-6888-4151-8ccd-908bfa6e3a8a";
	//	{3a2eae6a-363d-41aa-8fcc-e2c0fa6af52d}
	public const string UUID_DEFINE_BC_APIHTEvents = "3a2eae6a-363d-41aa-8fcc-e2c0fa6af52d";
	//	{74023a94-46d1-4b27-9306-e55223c44580}
	public const string UUID_DEFINE_BC_APIHTEvents2 = "74023a94-46d1-4b27-9306-e55223c44580";
	//	{b6d03fd4-4886-451e-9e89-0193f678344b}
	public const string UUID_DEFINE_BELRATOClass = "b6d03fd4-4886-451e-9e89-0193f678344b";
}
