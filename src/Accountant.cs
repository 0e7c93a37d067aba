//This class is responsible for keeping a balance of points in the game. Some points are redeemable after a wave is completed, others are valid only during the game. Users gain points by killing enemies and buy towers with the points they have gained.
public class Accountant {
	/// <summary>
	/// Kill rewards in points, read only by EnemyDied, which adds the matching value to both the
	/// temporary balance and the non-redeemable temporary balance.
	/// </summary>
	public static int PRICE_ENEMY_TYPE6=20;
	public static int PRICE_ENEMY_TYPE1=60;
	public static int PRICE_ENEMY_TYPE12=150;
	public static int PRICE_ENEMY_TYPE7=250;
	public static int PRICE_ENEMY_TYPE2=400;
	public static int PRICE_ENEMY_TYPE14=1000;
	public static int PRICE_ENEMY_TYPE4=2000;
	public static int PRICE_ENEMY_TYPE3=2800;
	public static int PRICE_ENEMY_TYPE13=3400;
	public static int PRICE_ENEMY_TYPE5=4400;
	public static int PRICE_ENEMY_TYPE15=5500;
	public static int PRICE_ENEMY_TYPE8=10000;

	/// <summary>
	/// These three rewards are used the same way as the ones above.
	/// </summary>
	public static int PRICE_ENEMY_TYPE9=500;
	public static int PRICE_ENEMY_TYPE10=1000;
	public static int PRICE_ENEMY_TYPE11=1500;
	
	/// <summary>
	/// Purchase prices, which GetTowerPrice returns as they stand. GetTowerPriceForSale adds some
	/// of them together for certain types before it applies the depreciation factor.
	/// </summary>
	public static int PRICE_TOWER_TYPE1=100;
	public static int PRICE_TOWER_TYPE2=300;
	public static int PRICE_TOWER_TYPE3=100;
	public static int PRICE_TOWER_TYPE4=150;
	public static int PRICE_TOWER_TYPE5=400;
	public static int PRICE_TOWER_TYPE6=600;
	public static int PRICE_TOWER_TYPE11=100;
	public static int PRICE_TOWER_TYPE12=500;
	public static int PRICE_TOWER_TYPE13=2000;
	public static int PRICE_TOWER_TYPE14=15000;
	public static int PRICE_TOWER_TYPE15=30000;
	public static int PRICE_TOWER_TYPE16=400;
	public static int PRICE_TOWER_TYPE17=4000;
	public static int PRICE_TOWER_TYPE18=20000;
	public static int PRICE_TOWER_TYPE19=40000;
	public static int PRICE_TOWER_TYPE20=60000;
	public static int PRICE_TOWER_TYPE21=1000;
	public static int PRICE_TOWER_TYPE22=10000;
	public static int PRICE_TOWER_TYPE23=50000;
	public static int PRICE_TOWER_TYPE24=5000;
	public static int PRICE_TOWER_TYPE25=25000;
	public static int PRICE_TOWER_TYPE26=400;
	public static int PRICE_TOWER_TYPE27=400;
	public static int PRICE_TOWER_TYPE28=400;
	
	private static float DEPRECIATION_FACTOR=0.6f; //when a tower is sold the refund is this fraction of what was paid for it
	
	/// <summary>
	/// The kill counter goes up for every call, even when enemyType matches no branch. An unmatched
	/// type earns no points. A matched type credits its reward twice, once to each temporary
	/// balance. For example, a TYPE7 kill adds 250 to each.
	/// </summary>
	public static void EnemyDied(int enemyType) {
		ScoreBoard.enemiesKilled++;
		if (enemyType==Enemy.TYPE1) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE1);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE1);			
		}
		
		else if (enemyType==Enemy.TYPE2) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE2);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE2);
		}

		else if (enemyType==Enemy.TYPE3) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE3);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE3);
		}
		
		else if (enemyType==Enemy.TYPE4) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE4);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE4);
		}

		else if (enemyType==Enemy.TYPE5) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE5);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE5);
		}
		
		else if (enemyType==Enemy.TYPE6) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE6);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE6);
		}
		else if (enemyType==Enemy.TYPE7) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE7);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE7);
		}
		
		else if (enemyType==Enemy.TYPE8) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE8);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE8);
		}
		
		else if (enemyType==Enemy.TYPE9) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE9);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE9);
		}
		
		else if (enemyType==Enemy.TYPE10) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE10);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE10);
		}
		
		else if (enemyType==Enemy.TYPE11) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE11);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE11);
		}
		
		else if (enemyType==Enemy.TYPE12) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE12);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE12);
		}
		
		else if (enemyType==Enemy.TYPE13) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE13);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE13);
		}
		
		else if (enemyType==Enemy.TYPE14) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE14);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE14);
		}
		
		else if (enemyType==Enemy.TYPE15) {
			ScoreBoard.ModifyTemporaryBankBalance(PRICE_ENEMY_TYPE15);
			ScoreBoard.ModifyTemporaryBankBalanceNonRedeemable(PRICE_ENEMY_TYPE15);
		}
		
	}
	
	/// <summary>
	/// enemyType is not read here. Only the escape count on ScoreBoard changes.
	/// </summary>
	public static void EnemyEscaped(int enemyType) {
		ScoreBoard.IncrementEnemiesEscaped();
	}
	
	/// <summary>
	/// The price is deducted without checking the balance, so callers should call
	/// HasBalanceToPurchaseTower first.
	/// </summary>
	public static void PurchaseTower(int towerType) {
		ScoreBoard.ModifyTemporaryBankBalance(-GetTowerPrice(towerType));
	}
	
	public static bool HasBalanceToPurchaseTower(int type) {
		// The spendable amount is the bank balance plus the temporary balance, so points earned in
		// the current wave can pay for towers.
		int balance=ScoreBoard.GetBankBalance()+ScoreBoard.tempBankBalance;
		int towerPrice=GetTowerPrice(type);
		// The -1 check stops types with no listed price from being bought. For example, with a
		// combined balance of 350, TYPE2 (300) passes and TYPE5 (400) fails.
		if (towerPrice!=-1 && balance>=towerPrice) return true;
		return false;
	}
	
	/// <summary>
	/// The refund is credited to the temporary balance, the same balance that PurchaseTower deducts
	/// from.
	/// </summary>
	public static void SellTower(int towerType) {
		ScoreBoard.ModifyTemporaryBankBalance(GetTowerPriceForSale(towerType));
	}
	
	/// <summary>
	/// The first matching branch sets the price. Any type not listed, including types 7 to 10,
	/// returns -1. HasBalanceToPurchaseTower treats -1 as "not for sale".
	/// </summary>
	public static int GetTowerPrice(int type) {
		int price=-1;
		if (type==Tower.TYPE1) {
			price=PRICE_TOWER_TYPE1;
		} else if (type==Tower.TYPE2) {
			price=PRICE_TOWER_TYPE2;
		} else if (type==Tower.TYPE3) {
			price=PRICE_TOWER_TYPE3;
		} else if (type==Tower.TYPE4) {
			price=PRICE_TOWER_TYPE4;
		} else if (type==Tower.TYPE5) {
			price=PRICE_TOWER_TYPE5;
		} else if (type==Tower.TYPE6) {
			price=PRICE_TOWER_TYPE6;
		} else if (type==Tower.TYPE11) {
			price=PRICE_TOWER_TYPE11;
		} else if (type==Tower.TYPE12) {
			price=PRICE_TOWER_TYPE12;
		} else if (type==Tower.TYPE13) {
			price=PRICE_TOWER_TYPE13;
		} else if (type==Tower.TYPE14) {
			price=PRICE_TOWER_TYPE14;
		} else if (type==Tower.TYPE15) {
			price=PRICE_TOWER_TYPE15;
		} else if (type==Tower.TYPE16) {
			price=PRICE_TOWER_TYPE16;
		} else if (type==Tower.TYPE17) {
			price=PRICE_TOWER_TYPE17;
		} else if (type==Tower.TYPE18) {
			price=PRICE_TOWER_TYPE18;
		} else if (type==Tower.TYPE19) {
			price=PRICE_TOWER_TYPE19;
		} else if (type==Tower.TYPE20) {
			price=PRICE_TOWER_TYPE20;
		} else if (type==Tower.TYPE21) {
			price=PRICE_TOWER_TYPE21;
		} else if (type==Tower.TYPE22) {
			price=PRICE_TOWER_TYPE22;
		} else if (type==Tower.TYPE23) {
			price=PRICE_TOWER_TYPE23;
		} else if (type==Tower.TYPE24) {
			price=PRICE_TOWER_TYPE24;
		} else if (type==Tower.TYPE25) {
			price=PRICE_TOWER_TYPE25;
		} else if (type==Tower.TYPE26) {
			price=PRICE_TOWER_TYPE26;
		} else if (type==Tower.TYPE27) {
			price=PRICE_TOWER_TYPE27;
		} else if (type==Tower.TYPE28) {
			price=PRICE_TOWER_TYPE28;
		} 
		return price;
	}

	/// <summary>
	/// Only types 11 to 28 have a sale value here. For some types the base amount is the sum of
	/// that type's price and the prices of one or two other types. Types 1 to 6 and unknown types
	/// leave price at -1, and the cast below turns that into a refund of 0.
	/// </summary>
	public static int GetTowerPriceForSale(int type) {
		int price=-1;
		if (type==Tower.TYPE11) {
			price=PRICE_TOWER_TYPE11;
		} else if (type==Tower.TYPE12) {
			price=PRICE_TOWER_TYPE12;
		} else if (type==Tower.TYPE13) {
			// TYPE13 counts its own price plus TYPE12's: 2000 + 500 = 2500.
			price=PRICE_TOWER_TYPE13+PRICE_TOWER_TYPE12;
		} else if (type==Tower.TYPE14) {
			price=PRICE_TOWER_TYPE14;
		} else if (type==Tower.TYPE15) {
			price=PRICE_TOWER_TYPE15+PRICE_TOWER_TYPE14;
		} else if (type==Tower.TYPE16) {
			price=PRICE_TOWER_TYPE16;
		} else if (type==Tower.TYPE17) {
			price=PRICE_TOWER_TYPE17;
		} else if (type==Tower.TYPE18) {
			price=PRICE_TOWER_TYPE18+PRICE_TOWER_TYPE17;
		} else if (type==Tower.TYPE19) {
			price=PRICE_TOWER_TYPE19;
		} else if (type==Tower.TYPE20) {
			price=PRICE_TOWER_TYPE20+PRICE_TOWER_TYPE19;
		} else if (type==Tower.TYPE21) {
			price=PRICE_TOWER_TYPE21;
		} else if (type==Tower.TYPE22) {
			price=PRICE_TOWER_TYPE22;
		} else if (type==Tower.TYPE23) {
			price=PRICE_TOWER_TYPE23+PRICE_TOWER_TYPE22;
		} else if (type==Tower.TYPE24) {
			price=PRICE_TOWER_TYPE24;
		} else if (type==Tower.TYPE25) {
			price=PRICE_TOWER_TYPE25+PRICE_TOWER_TYPE24;
		} else if (type==Tower.TYPE26) {
			price=PRICE_TOWER_TYPE26;
		} else if (type==Tower.TYPE27) {
			price=PRICE_TOWER_TYPE27+PRICE_TOWER_TYPE26;
		} else if (type==Tower.TYPE28) {
			// TYPE28 sums three prices: 400 + 400 + 400 = 1200, which becomes 720 after
			// depreciation.
			price=PRICE_TOWER_TYPE28+PRICE_TOWER_TYPE27+PRICE_TOWER_TYPE26;
		} 
		// The cast truncates toward zero after multiplying by 0.6. For example, 2500 gives 1500
		// and 100 gives 60, while -1 gives -0.6, which becomes 0.
		return (int)(price*DEPRECIATION_FACTOR);
	}
}
