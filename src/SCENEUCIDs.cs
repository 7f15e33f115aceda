/*
 * Scene step IDs start at 100, and the trailing comments count steps from 0, so Play (107) is step
 * 7.
 */
using UnityEngine;

public enum SCENEUCIDs
{
    None = 100,		              //0
    CheckLocalABVersion = 101,    //1
    CheckCDNConfig = 102,         	//2
    CheckServerStatus = 103,      	//3
    StartLogoScene = 104,         	//4
    CheckDocuments = 105,			//5
    CheckUpdate = 106,			 	//6
    Play = 107,			 			//7
}
